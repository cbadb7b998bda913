/*
 * Builds one fixed-width segment S detail line for a bank remittance file. It takes the lot and
 * record control values from the clsControle base and the sequence, segment, filler and movement
 * code from the clsServico passed in. The print-type setting decides which of two groups of
 * properties reaches the output. Properties only store values, and all formatting happens in
 * ToString.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    /// <summary>
    /// Segment S detail line: either one printed message line or five free information lines,
    /// chosen by the print type.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_S : clsControle
    {
        /// <summary>
        /// Read only inside ToString, so sequence, segment and movement code are taken from the
        /// service at the moment the line is built.
        /// </summary>
        private clsServico myServico;
        /// <summary>
        /// Defaults to front-side printing, so an untouched record takes the single-message layout.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Impressao myTipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Frente;
        /// <summary>
        /// Written only in the front or back layout, and ignored for every other print type.
        /// </summary>
        private string myNumero_Linha_Impressa = string.Empty;
        private string myMensagem = string.Empty;
        private string myTipo_Fonte = string.Empty;
        /// <summary>
        /// Neither filler is assigned here, so both always pad out as blanks.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        private string myTipo_Impressao_Corpo = string.Empty;
        /// <summary>
        /// Informacao_5 through Informacao_9 are written only in the five-line layout, each cut or
        /// padded to 40 columns.
        /// </summary>
        private string myInformacao_5 = string.Empty;
        private string myInformacao_6 = string.Empty;
        private string myInformacao_7 = string.Empty;
        private string myInformacao_8 = string.Empty;
        private string myInformacao_9 = string.Empty;
        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// The service is not checked here; a null service fails later, when ToString reads its
        /// sequence.
        /// </summary>
        public clsRegistro_Detalhe_Seg_S(clsServico myServico) => this.myServico = myServico;

        /// <summary>
        /// Changing this value switches which property group is printed, and values already set in
        /// the other group are kept but left out.
        /// </summary>
        public clsTipos_Enum.eIdentificacao_Impressao Tipo_Impressao
        {
            get => this.myTipo_Impressao;
            set => this.myTipo_Impressao = value;
        }

        public string Numero_Linha_Impressa
        {
            get => this.myNumero_Linha_Impressa;
            set => this.myNumero_Linha_Impressa = value;
        }

        public string Mensagem
        {
            get => this.myMensagem;
            set => this.myMensagem = value;
        }

        public string Tipo_Fonte
        {
            get => this.myTipo_Fonte;
            set => this.myTipo_Fonte = value;
        }

        public string Tipo_Impressao_Corpo
        {
            get => this.myTipo_Impressao_Corpo;
            set => this.myTipo_Impressao_Corpo = value;
        }

        public string Informacao_5
        {
            get => this.myInformacao_5;
            set => this.myInformacao_5 = value;
        }

        public string Informacao_6
        {
            get => this.myInformacao_6;
            set => this.myInformacao_6 = value;
        }

        public string Informacao_7
        {
            get => this.myInformacao_7;
            set => this.myInformacao_7 = value;
        }

        public string Informacao_8
        {
            get => this.myInformacao_8;
            set => this.myInformacao_8 = value;
        }

        public string Informacao_9
        {
            get => this.myInformacao_9;
            set => this.myInformacao_9 = value;
        }

        /// <summary>
        /// Both branches must end on the same total width; each adds 222 columns after the common
        /// prefix (2+140+2+78 or 5×40+22).
        /// </summary>
        public override string ToString()
        {
            // The common prefix is 18 columns (3+4+1+5+1+1+2+1), so either branch brings the
            // record to 240 columns.
            string str1 = "";
            string text1 = str1 + Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);
            // The lot number is zero-filled to four columns.
            string text2 = text1 + Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            string text3 = text2 + Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            // The sequence number comes from the shared service object, not from this record.
            string text4 = text3 + Textos.Pegar_Numero_Largura_Fixa(this.myServico.Sequencia_Registro, 0, 5, '0');
            string text5 = text4 + Textos.Pegar_Texto_Largura_Fixa(this.myServico.Segmento, 1);
            string text6 = text5 + Textos.Pegar_Texto_Largura_Fixa(this.myServico.CNAB, 1);
            // The movement code enum is cast to its number and formatted with two digits, e.g. 1
            // gives "01".
            string text8 = text6 + Textos.Pegar_Texto_Largura_Fixa(((int) this.myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // The print type is written as its enum number in one column. The same value then
            // picks the layout below.
            string text9 = text8 + Textos.Pegar_Texto_Largura_Fixa(((int) this.myTipo_Impressao).ToString("0"), 1);
            string text20;
            // Only front or back printing uses line number, message and font; every other type
            // falls to the five-line layout.
            if (this.myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Frente || this.myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Verso)
            {
                // Line number is zero-padded to 2 characters, e.g. "3" becomes "03".
                string text10 = text9 + Textos.Pegar_Texto_Largura_Fixa(this.myNumero_Linha_Impressa, 2, '0');
                // The message takes 140 columns, padded or cut to fit.
                string text11 = text10 + Textos.Pegar_Texto_Largura_Fixa(this.myMensagem, 140);
                string text12 = text11 + Textos.Pegar_Texto_Largura_Fixa(this.myTipo_Fonte, 2);
                text20 = text12 + Textos.Pegar_Texto_Largura_Fixa(this.myCNAB_01, 78);
            }
            else
            {
                // Five 40-column blocks give 200 columns, and the 22-column filler then completes
                // 222.
                string text14 = text9 + Textos.Pegar_Texto_Largura_Fixa(this.myInformacao_5, 40);
                string text15 = text14 + Textos.Pegar_Texto_Largura_Fixa(this.myInformacao_6, 40);
                string text16 = text15 + Textos.Pegar_Texto_Largura_Fixa(this.myInformacao_7, 40);
                string text17 = text16 + Textos.Pegar_Texto_Largura_Fixa(this.myInformacao_8, 40);
                string text18 = text17 + Textos.Pegar_Texto_Largura_Fixa(this.myInformacao_9, 40);
                text20 = text18 + Textos.Pegar_Texto_Largura_Fixa(this.myCNAB_02, 22);
            }
            // Accents are stripped from the whole assembled line as the last step, so message and
            // information texts go out without diacritics.
            return Textos.Remover_Acentos(text20);
        }
    }
}
