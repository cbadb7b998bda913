/*
 * Builds the batch trailer line from the clsControle header fields, a 9-column text field, the
 * batch record count, the payment total with 2 implied decimals, a currency quantity with 5
 * implied decimals, a 6-digit debit notice number, a 165-column text field and a 10-column
 * occurrence field. Every value is a plain property set by the caller. ToString only formats the
 * values in order into one string and strips accents.
 */
using CALTARIX.Std.Funcoes;
using Funcoes = CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    /// <summary>
    /// Batch trailer line. The field widths add up to 240 columns: 8+9+6+18+18+6+165+10.
    /// </summary>
    public class clsTrailer_Lote : clsControle
    {
        //RecordBankNumber, X(09)
        string myCNAB_01 = string.Empty;
        /// <summary>
        /// Fills columns 9 to 17, fitted to 9 columns with spaces as the fill character.
        /// </summary>
        public string CNAB_01
        {
            get { return myCNAB_01; }
            set { myCNAB_01 = value; }
        }

        //RecordQtd, 9(06)
        int myTotal_Qtd_Registro = 0;
        /// <summary>
        /// Records counted for this batch; 6 digits cap it at 999999.
        /// </summary>
        public int Total_Qtd_Registro
        {
            get { return myTotal_Qtd_Registro; }
            set { myTotal_Qtd_Registro = value; }
        }

        //Amount, 9(16)V9(02)
        double myTotal_Valor = 0;
        /// <summary>
        /// Written with 2 implied decimals in 18 columns. Under the 9(16)V9(02) picture, 1234.56 is
        /// meant to come out as 000000000000123456, with no decimal point.
        /// </summary>
        public double Total_Valor
        {
            get { return myTotal_Valor; }
            set { myTotal_Valor = value; }
        }

        //QtdMoeda(Currency), 9(13)V9(05)
        double myTotal_Qtd_Moeda = 0;
        /// <summary>
        /// Written with 5 implied decimals in 18 columns, so 1.5 is meant to come out as
        /// 000000000000150000.
        /// </summary>
        public double Total_Qtd_Moeda
        {
            get { return myTotal_Qtd_Moeda; }
            set { myTotal_Qtd_Moeda = value; }
        }

        //AvisoNumber, 9(06)
        int myNumero_Aviso_Debito = 0;
        /// <summary>
        /// Whole number in 6 columns, placed after the two 18-column amounts.
        /// </summary>
        public int Numero_Aviso_Debito
        {
            get { return myNumero_Aviso_Debito; }
            set { myNumero_Aviso_Debito = value; }
        }

        //winbank(CNAB), X(165)
        string myCNAB_02 = string.Empty;
        /// <summary>
        /// Filler of 165 columns, running from column 66 to column 230.
        /// </summary>
        public string CNAB_02
        {
            get { return myCNAB_02; }
            set { myCNAB_02 = value; }
        }



        //Ocorrencia, X(10)
        private string myOcorrencias = string.Empty;
        /// <summary>
        /// Takes the last 10 columns of the line, 231 to 240.
        /// </summary>
        public string Ocorrencias
        {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }








        /// <summary>
        /// Field order and widths set the column positions, and this trailer's record count covers
        /// its batch.
        /// </summary>
        public override string ToString()
        {
            // Amounts pass their decimal count as the second argument to
            // Pegar_Numero_Largura_Fixa, and integer counts pass 0.
            string Texto = "";

            //raileLote
            //session.1 banco, 9(03)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            //BatchRecord.Number, 9(04)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            //Record.Type, 9(01)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            //RecordBankNumber, X(09)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9, ' ');
            //RecordQtd, 9(06)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Registro, 0, 6, '0');
            //Amount, 9(16)V9(02)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotal_Valor, 2, 18, '0');
            //QtdMoeda(Currency), 9(13)V9(05)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Moeda, 5, 18, '0');
            //AvisoNumber, 9(06)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myNumero_Aviso_Debito, 0, 6, '0');
            //winbank(CNAB), X(165)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 165, ' ');
            //Ocorrencia, X(10)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myOcorrencias, 10,'0');



            // Accents are removed after padding.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(Texto);
        }





    }
}
