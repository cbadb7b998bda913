/*
 * Builds the file trailer line as fixed-width text. The bank code, batch number and record type
 * from the clsControle base come first, then a 9-column text field, three 6-digit counts and a
 * 205-column text field. Nothing here computes the counts, so callers must set them from the
 * batches and records already written before calling ToString. ToString appends each piece in
 * order and strips accents from the finished line.
 */
using CALTARIX.Std.Funcoes;
using Funcoes = CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    /// <summary>
    /// File trailer line. The field widths add up to 240 columns: 8+9+6+6+6+205.
    /// </summary>
    public class clsTrailer_Arquivo : clsControle
    {
        //RecordBankNumber, X(9)
        string myCNAB_01 = string.Empty;
        /// <summary>
        /// Fills columns 9 to 17, fitted to 9 columns with spaces as the fill character.
        /// </summary>
        public string CNAB_01
        {
            get { return myCNAB_01; }
            set { myCNAB_01 = value; }
        }

        //BatchRecordsQtd, 9(06)
        int myTotal_Qtd_Lote = 0;
        /// <summary>
        /// Number of batches in the file; 6 digits allow at most 999999.
        /// </summary>
        public int Total_Qtd_Lote
        {
            get { return myTotal_Qtd_Lote; }
            set { myTotal_Qtd_Lote = value; }
        }

        //RecordQtd, 9(06)
        int myTotal_Qtd_Registro = 0;
        /// <summary>
        /// Number of records in the file, also limited to 6 digits.
        /// </summary>
        public int Total_Qtd_Registro
        {
            get { return myTotal_Qtd_Registro; }
            set { myTotal_Qtd_Registro = value; }
        }

        //AccNumber, 9(06)
        private int myTotal_Qtd_Contas_Conciliada = 0;
        /// <summary>
        /// Only written out here, never read; it stays 0 unless the caller sets it.
        /// </summary>
        public int Total_Qtd_Contas_Conciliada
        {
            get { return myTotal_Qtd_Contas_Conciliada; }
            set { myTotal_Qtd_Contas_Conciliada = value; }
        }

        //E[EmpresaIE](cnab)
        string myCNAB_02 = string.Empty;
        /// <summary>
        /// Last field, 205 columns wide, running from column 36 to column 240.
        /// </summary>
        public string CNAB_02
        {
            get { return myCNAB_02; }
            set { myCNAB_02 = value; }
        }

        /// <summary>
        /// The three counts are written as 6 zero-padded digits each, in this order.
        /// </summary>
        public override string ToString()
        {
            // One fixed-width piece is concatenated per field.
            string Texto = "";

            //Trailer Arquivo
            //session.1 banco, 9(03)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
            //BatchRecord.Number, 9(04)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            //Record.Type, 9(01)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            //RecordBankNumber, X(9)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 9, ' ');
            //BatchRecordsQtd, 9(06)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Lote, 0, 6, '0');
            //RecordQtd, 9(06)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Registro, 0, 6, '0');
            //AccNumber, 9(06)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myTotal_Qtd_Contas_Conciliada, 0, 6, '0');
            //E[EmpresaIE](cnab), X(205)
            Texto += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ');

            // Accents are removed after padding.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(Texto);
        }
    }
}
