/*
 * Builds one 240-character segment S detail line of a SICREDI CNAB 240 remittance from message
 * fields set by the caller. When ToString runs, it reads the record sequence, segment, filler and
 * movement code from the clsServico passed to the constructor. That object must therefore already
 * hold the current sequence and movement before the line is built. The print type decides which
 * set of properties reaches the output, and the fields of the other layout are kept but not
 * written. Accent removal runs on the finished line as the last step.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    /// <summary>
    /// Detail segment S: payer message lines, with two mutually exclusive layouts chosen by the
    /// print type.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_S : clsControle
    {
        /// <summary>
        /// Assigned only in the constructor and only read afterwards; it supplies four of the fixed
        /// fields at the start of every line this record builds.
        /// </summary>
        private clsServico myServico;
        //
        private clsTipos_Enum.eIdentificacao_Impressao myTipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Frente;
        private string myNumero_Linha_Impressa = string.Empty;
        private string myMensagem = string.Empty;
        /// <summary>
        /// CNAB_00 is settable and fills the 60 columns after the 80-column message in the
        /// front/back layout.
        /// </summary>
        private string myCNAB_00 = string.Empty;
        private string myTipo_Fonte = string.Empty;
        /// <summary>
        /// myCNAB_01 and myCNAB_02 have no property, so ToString always writes their initial value
        /// into the 78-column and 22-column fillers.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        private string myTipo_Impressao_Corpo = string.Empty;
        private string myInformacao_5 = string.Empty;
        private string myInformacao_6 = string.Empty;
        private string myInformacao_7 = string.Empty;
        private string myInformacao_8 = string.Empty;
        private string myInformacao_9 = string.Empty;
        private string myCNAB_02 = string.Empty;

        //


        public clsRegistro_Detalhe_Seg_S(clsServico myServico)
        {
            this.myServico = myServico;
        }
        //
        public clsTipos_Enum.eIdentificacao_Impressao Tipo_Impressao { get => myTipo_Impressao; set => myTipo_Impressao = value; }
        public string Numero_Linha_Impressa { get => myNumero_Linha_Impressa; set => myNumero_Linha_Impressa = value; }
        public string Mensagem { get => myMensagem; set => myMensagem = value; }
        public string Tipo_Fonte { get => myTipo_Fonte; set => myTipo_Fonte = value; }
        public string Tipo_Impressao_Corpo { get => myTipo_Impressao_Corpo; set => myTipo_Impressao_Corpo = value; }
        public string Informacao_5 { get => myInformacao_5; set => myInformacao_5 = value; }
        public string Informacao_6 { get => myInformacao_6; set => myInformacao_6 = value; }
        public string Informacao_7 { get => myInformacao_7; set => myInformacao_7 = value; }
        public string Informacao_8 { get => myInformacao_8; set => myInformacao_8 = value; }
        public string Informacao_9 { get => myInformacao_9; set => myInformacao_9 = value; }
        public string CNAB_00 { get => myCNAB_00; set => myCNAB_00 = value; }
        //
        public override string ToString()
        {
            string mySaída = "";
            //
            mySaída += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Sicred, 3);
            // The lot number is inherited and is zero-padded to 4 digits, so lot 7 writes "0007".
            mySaída += Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            mySaída += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            // The sequence comes from the shared service object, so its value at the moment
            // ToString is called is what appears, zero-padded to 5 digits.
            mySaída += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The movement code enum is cast to its number and formatted with two digits, so a
            // value of 1 writes "01".
            mySaída += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // The print type is written as its enum number in one digit. The prefix is
            // 3+4+1+5+1+1+2+1 = 18 columns, which leaves 222 for either branch.
            mySaída += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Impressao).ToString("0"), 1);
            // Front and back printing carry one numbered 80-column message; any other print type
            // carries five 40-column messages. Both branches must fill the same total width.
            if (myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Frente || myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Verso)
            {
                // The line number is zero-padded to two digits, e.g. "3" becomes "03".
                mySaída += Texto.Pegar_Texto_Largura_Fixa(myNumero_Linha_Impressa, 2, '0');
                // In this branch 2+80+60+2+78 = 222 columns.
                mySaída += Texto.Pegar_Texto_Largura_Fixa(myMensagem, 80);
                mySaída += Texto.Pegar_Texto_Largura_Fixa(myCNAB_00, 60);
                mySaída += Texto.Pegar_Texto_Largura_Fixa(myTipo_Fonte, 2);
                mySaída += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 78);
            }
            else
            {
                // Each of the five messages takes 40 columns; together with the 22-column filler
                // this fills the same space as the other branch.
                mySaída += Texto.Pegar_Texto_Largura_Fixa(myInformacao_5, 40);
                mySaída += Texto.Pegar_Texto_Largura_Fixa(myInformacao_6, 40);
                mySaída += Texto.Pegar_Texto_Largura_Fixa(myInformacao_7, 40);
                mySaída += Texto.Pegar_Texto_Largura_Fixa(myInformacao_8, 40);
                mySaída += Texto.Pegar_Texto_Largura_Fixa(myInformacao_9, 40);
                // In this branch 5 × 40 + 22 = 222 columns, which matches the front/back branch.
                mySaída += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 22);
            }
            // Accent removal is applied once to the whole assembled line, after every field has
            // been cut to its width.
            return Texto.Remover_Acentos(mySaída);
        }
    }
}
