/*
 * Turns one fixed-width text record into typed public fields. FromLine cuts the line at hard-coded
 * offsets up to column 240, trims the text fields, and parses counters as int, amounts as decimal
 * cents and dates as ddMMyyyy. The field initializers are only defaults until FromLine overwrites
 * them. Because the fields are public, callers read the parsed values directly after the call.
 */
using System;

namespace BriveVan._Especifico.Dorvevia.Financeiro
{
    public class clsRemessa_Segmento_A
    {
        /// <summary>
        /// The line must be at least 240 characters long, since the last cut is Substring(230, 10);
        /// a shorter line throws ArgumentOutOfRangeException. Int32.Parse on a slice that is blank
        /// turns into an empty string after Trim and throws FormatException, so every numeric
        /// column must hold digits.
        /// </summary>
        public void FromLine(string line)
        {
            myControle_Codigo_Banco = line.Substring(0, 3).Trim();
            myControle_Codigo_Lote = Int32.Parse(line.Substring(3, 4).Trim());
            myControle_Tipo_Registro = line.Substring(7, 1).Trim();
            myNumero_Registro = Int32.Parse(line.Substring(8, 5).Trim());
            myCodigo_Segmento = line.Substring(13, 1).Trim();
            myTipo_Movimento = line.Substring(14, 3).Trim();
            myCodigo_Camara = line.Substring(17, 3).Trim();
            myBanco_Favorecido = line.Substring(20, 3).Trim();
            myAgencia_Conta_Favorecido = line.Substring(23, 20).Trim();
            myNome_Favorecido = line.Substring(43, 30).Trim();
            mySeu_Numero = line.Substring(73, 20).Trim();
            // The expected payment date is parsed with no zero check, so an all-zero or malformed
            // value here throws FormatException, unlike the effective date below.
            myData_Pagamento_Prevista = DateTime.ParseExact(line.Substring(93, 8), "ddMMyyyy", null);
            myTipo_Moeda = line.Substring(101, 3).Trim();
            myCodigo_ISPB = line.Substring(104, 8).Trim();
            myIdentificacao_Transferencia = line.Substring(112, 2).Trim();
            zeros = Int32.Parse(line.Substring(114, 5).Trim());
            // Amounts carry no decimal point, so the integer is divided by 100: a slice of
            // 000000000012345 becomes 123.45.
            myValor_Pagamento_Previsto = Decimal.Parse(line.Substring(119, 15).Trim()) / 100;
            myNosso_Numero = line.Substring(134, 15).Trim();
            myBrancos = line.Substring(149, 5).Trim();

            // An all-zero effective date means none was given. The field then keeps its prior
            // value, which is DateTime.MinValue on a fresh instance but a previous line's date if
            // the same object is reused.
            if (line.Substring(154, 8) != "00000000")
            {
                myData_Efetiva_Pagamento = DateTime.ParseExact(line.Substring(154, 8), "ddMMyyyy", null);
            }

            myValor_Efetivo_Pagamento = Decimal.Parse(line.Substring(162, 15).Trim()) / 100;
            myFinalidade_Detalhe = line.Substring(177, 20).Trim();
            myNumero_Documento = line.Substring(197, 6).Trim();
            myNumero_Inscricao_Favorecido = line.Substring(203, 14).Trim();
            myFinalidade_Doc_Status_Funcionario = line.Substring(217, 2).Trim();
            myFinalidade_TED = line.Substring(219, 5).Trim();
            myBrancos_Final = line.Substring(224, 5).Trim();
            myAviso_Favorecido = line.Substring(229, 1).Trim();
            myOcorrencias = line.Substring(230, 10).Trim();
        }

        public string myControle_Codigo_Banco = "341";
        public int myControle_Codigo_Lote = 0;
        public string myControle_Tipo_Registro = "0";
        public int myNumero_Registro = 0;
        public string myCodigo_Segmento = "A";
        public string myTipo_Movimento = string.Empty;
        public string myCodigo_Camara = string.Empty;
        public string myBanco_Favorecido = string.Empty;
        public string myAgencia_Conta_Favorecido = string.Empty;
        public string myNome_Favorecido = string.Empty;
        public string mySeu_Numero = string.Empty;
        public DateTime myData_Pagamento_Prevista = DateTime.MinValue;
        public string myTipo_Moeda = string.Empty;
        public string myCodigo_ISPB = string.Empty;
        public string myIdentificacao_Transferencia = string.Empty;
        public int zeros = 0;
        public decimal myValor_Pagamento_Previsto = 0;
        public string myNosso_Numero = string.Empty;
        public string myBrancos = string.Empty;
        public DateTime myData_Efetiva_Pagamento = DateTime.MinValue;
        public decimal myValor_Efetivo_Pagamento = 0;
        public string myFinalidade_Detalhe = string.Empty;
        public string myNumero_Documento = string.Empty;
        public string myNumero_Inscricao_Favorecido = string.Empty;
        public string myFinalidade_Doc_Status_Funcionario = string.Empty;
        public string myFinalidade_TED = string.Empty;
        public string myBrancos_Final = string.Empty;
        public string myAviso_Favorecido = string.Empty;
        public string myOcorrencias = string.Empty;
    }
}
