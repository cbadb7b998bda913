/*
 * Builds one fixed-width text line for a detail record whose body takes one of two layouts, chosen
 * by the print-type enum. Frente and Verso carry a numbered printed line with its message and
 * font. Any other value carries five free-text information fields. The control prefix comes from
 * the clsControle base, and sequence and segment values come from the clsServico given to the
 * constructor.
 */
namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    public class clsRegistro_Detalhe_Seg_S : clsControle
    {
        #region Variáveis - Privada

        private clsServico myServico;
        /// <summary>
        /// Defaults to Frente, so a new object renders the printed-line layout until Tipo_Impressao
        /// is changed.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Impressao myTipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Frente;
        private string myNumero_Linha_Impressa = string.Empty;
        private string myMensagem = string.Empty;
        private string myTipo_Fonte = string.Empty;
        /// <summary>
        /// myCNAB_01 and myCNAB_02 have no property. They stay empty and only pad their branch to
        /// full length.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        private string myTipo_Impressao_Corpo = string.Empty;
        private string myInformacao_5 = string.Empty;
        private string myInformacao_6 = string.Empty;
        private string myInformacao_7 = string.Empty;
        private string myInformacao_8 = string.Empty;
        private string myInformacao_9 = string.Empty;
        private string myCNAB_02 = string.Empty;

        #endregion Variáveis - Privada

        #region Construtores

        public clsRegistro_Detalhe_Seg_S(clsServico myServico) => this.myServico = myServico;

        #endregion Construtores

        #region Propriedades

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

        #endregion Propriedades

        #region Métodos Publicos

        /// <summary>
        /// The first 18 positions are the same in both layouts: the 17-position prefix shared with
        /// the other segments plus the single print-type digit. The layout branch then supplies the
        /// remaining 222 positions.
        /// </summary>
        public override string ToString()
        {
            string u = "";
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Impressao).ToString("0"), 1);
            // Frente or Verso writes line number 2, message 140, font 2 and filler 78, which is
            // 222 positions. Any other value writes five 40-position information fields and 22 of
            // filler, also 222. Fields of the layout not chosen are kept on the object but are not
            // written.
            if (myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Frente || myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Verso)
            {
                u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNumero_Linha_Impressa, 2);
                u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myMensagem, 140);
                u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myTipo_Fonte, 2);
                u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 78);
            }
            else
            {
                u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_5, 40);
                u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_6, 40);
                u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_7, 40);
                u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_8, 40);
                u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_9, 40);
                u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 22);
            }
            // Accent removal runs on the complete line, after both branches join.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(u);
        }

        #endregion Métodos Publicos
    }
}
