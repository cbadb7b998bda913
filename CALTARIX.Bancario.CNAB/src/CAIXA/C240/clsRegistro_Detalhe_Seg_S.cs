/*
 * Holds the print data of one segment S detail record and writes it as one fixed-layout line
 * through ToString. The line begins with the same control prefix as segment Q, taken from
 * inherited clsControle members and from the clsServico given to the constructor, then the print
 * type digit. Tipo_Impressao picks one of two layouts for the remaining 222 columns, and both
 * layouts bring the width total to 240. Properties only store values; nothing is checked or
 * formatted until ToString runs.
 */
namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
    public class clsRegistro_Detalhe_Seg_S : clsControle
    {
        private clsServico myServico;

        /// <summary>
        /// Defaults to Frente, so a new record uses the line-and-message layout unless the type is
        /// changed.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Impressao myTipo_Impressao =
            clsTipos_Enum.eIdentificacao_Impressao.Frente;

        private string myNumero_Linha_Impressa = string.Empty;

        private string myMensagem = string.Empty;

        private string myTipo_Fonte = string.Empty;

        private string myCNAB_01 = string.Empty;

        private string myTipo_Impressao_Corpo = string.Empty;

        private string myInformacao_5 = string.Empty;

        private string myInformacao_6 = string.Empty;

        private string myInformacao_7 = string.Empty;

        private string myInformacao_8 = string.Empty;

        private string myInformacao_9 = string.Empty;

        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// Stores the service whose state is read at each ToString call; with a null argument
        /// ToString fails at its first myServico access.
        /// </summary>
        public clsRegistro_Detalhe_Seg_S(clsServico myServico)
        {
            this.myServico = myServico;
        }

        public clsTipos_Enum.eIdentificacao_Impressao Tipo_Impressao
        {
            get { return myTipo_Impressao; }
            set { myTipo_Impressao = value; }
        }

        public string Numero_Linha_Impressa
        {
            get { return myNumero_Linha_Impressa; }
            set { myNumero_Linha_Impressa = value; }
        }

        public string Mensagem
        {
            get { return myMensagem; }
            set { myMensagem = value; }
        }

        public string Tipo_Fonte
        {
            get { return myTipo_Fonte; }
            set { myTipo_Fonte = value; }
        }

        public string Tipo_Impressao_Corpo
        {
            get { return myTipo_Impressao_Corpo; }
            set { myTipo_Impressao_Corpo = value; }
        }

        public string Informacao_5
        {
            get { return myInformacao_5; }
            set { myInformacao_5 = value; }
        }

        public string Informacao_6
        {
            get { return myInformacao_6; }
            set { myInformacao_6 = value; }
        }

        public string Informacao_7
        {
            get { return myInformacao_7; }
            set { myInformacao_7 = value; }
        }

        public string Informacao_8
        {
            get { return myInformacao_8; }
            set { myInformacao_8 = value; }
        }

        public string Informacao_9
        {
            get { return myInformacao_9; }
            set { myInformacao_9 = value; }
        }

        public override string ToString()
        {
            string aRetorno = "";

            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);
            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(
                myServico.Sequencia_Registro, 0, 5, '0');
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                ((int) myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // The print type is written with format "0" into one column, so an enum value of 3
            // becomes "3".
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                ((int) myTipo_Impressao).ToString("0"), 1);

            // Frente and Verso both use a line number of 2 columns, a message of 140, a font of 2
            // and filler of 78, which is 222 columns. Any other type ignores
            // Numero_Linha_Impressa, Mensagem and Tipo_Fonte.
            if (myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Frente ||
                myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Verso)
            {
                aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                    myNumero_Linha_Impressa, 2);
                aRetorno +=
                    CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myMensagem, 140);
                aRetorno +=
                    CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myTipo_Fonte, 2);
                aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_01,
                    78);
            }
            else
            {
                // Any other print type writes Informacao_5 to Informacao_9 at 40 columns each plus
                // 22 columns of filler (5 × 40 + 22 = 222), so these five values appear only in
                // this layout.
                aRetorno +=
                    CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInformacao_5, 40);
                aRetorno +=
                    CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInformacao_6, 40);
                aRetorno +=
                    CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInformacao_7, 40);
                aRetorno +=
                    CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInformacao_8, 40);
                aRetorno +=
                    CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInformacao_9, 40);
                aRetorno +=
                    CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 22);
            }

            // As in segment Q, accent removal is applied once to the whole assembled line.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(aRetorno);
        }
    }
}
