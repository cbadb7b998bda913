/*
 * Builds one fixed-width detail line of a CNAB 240 batch whose body is either one text line or
 * five information texts. Callers set the properties, and ToString writes three things in order:
 * the control fields inherited from clsControle, the sequence, segment, CNAB and movement values
 * read from the clsServico given to the constructor, and then the group of fields that
 * Tipo_Impressao selects. Any field left unset keeps its empty or Frente default.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SICOOB.C240
{
    public class clsRegistro_Detalhe_Seg_S : clsControle
    {
        /// <summary>
        /// The clsServico is kept by reference, and ToString reads whatever sequence, segment, CNAB
        /// and movement values it holds when ToString runs, not when this object was built.
        /// </summary>
        public clsRegistro_Detalhe_Seg_S(clsServico myServico)
        {
            this.myServico = myServico;
        }

        #region "Propriedades"

        /// <summary>
        /// Defaults to Frente. Only Frente and Verso write Numero_Linha_Impressa, Mensagem and
        /// Tipo_Fonte. Every other value writes Informacao_5 to Informacao_9 instead, so values set
        /// on the group that is not chosen never reach the line.
        /// </summary>
        public clsTipos_Enum.eIdentificacao_Impressao Tipo_Impressao
        {
            get => myTipo_Impressao;
            set => myTipo_Impressao = value;
        }

        /// <summary>
        /// Written into 2 columns, and only on the Frente/Verso path.
        /// </summary>
        public string Numero_Linha_Impressa
        {
            get => myNumero_Linha_Impressa;
            set => myNumero_Linha_Impressa = value;
        }

        /// <summary>
        /// Takes 140 columns, the widest field in the line, and is written only for Frente or
        /// Verso.
        /// </summary>
        public string Mensagem
        {
            get => myMensagem;
            set => myMensagem = value;
        }

        public string Tipo_Fonte
        {
            get => myTipo_Fonte;
            set => myTipo_Fonte = value;
        }

        public string Tipo_Impressao_Corpo
        {
            get => myTipo_Impressao_Corpo;
            set => myTipo_Impressao_Corpo = value;
        }

        /// <summary>
        /// Informacao_5 through Informacao_9 each take 40 columns and are written only when
        /// Tipo_Impressao is neither Frente nor Verso.
        /// </summary>
        public string Informacao_5
        {
            get => myInformacao_5;
            set => myInformacao_5 = value;
        }

        public string Informacao_6
        {
            get => myInformacao_6;
            set => myInformacao_6 = value;
        }

        public string Informacao_7
        {
            get => myInformacao_7;
            set => myInformacao_7 = value;
        }

        public string Informacao_8
        {
            get => myInformacao_8;
            set => myInformacao_8 = value;
        }

        public string Informacao_9
        {
            get => myInformacao_9;
            set => myInformacao_9 = value;
        }

        #endregion

        #region "Variaveis"

        private readonly clsServico myServico;
        private clsTipos_Enum.eIdentificacao_Impressao myTipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Frente;
        private string myNumero_Linha_Impressa = string.Empty;
        private string myMensagem = string.Empty;
        private string myTipo_Fonte = string.Empty;
        /// <summary>
        /// No property sets this field, so it stays empty and forms the 78-column filler that
        /// closes the Frente/Verso layout.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        private string myTipo_Impressao_Corpo = string.Empty;
        private string myInformacao_5 = string.Empty;
        private string myInformacao_6 = string.Empty;
        private string myInformacao_7 = string.Empty;
        private string myInformacao_8 = string.Empty;
        private string myInformacao_9 = string.Empty;
        /// <summary>
        /// Also never set, so it supplies the 22 filler columns that close the other layout.
        /// </summary>
        private string myCNAB_02 = string.Empty;

        #endregion

        #region "Funcoes"

        /// <summary>
        /// Writes the shared control fields, then the service fields, then the print-type digit, 18
        /// columns in all (3+4+1+5+1+1+2+1). The rest depends on the print type: Frente and Verso
        /// add 222 columns (2+140+2+78), and any other type adds five 40-column texts plus 22 filler,
        /// reaching 240. Accents are stripped only after the whole line is assembled.
        /// </summary>
        public override string ToString()
        {
            var t = "";
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);

            t += Textos.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            t += Textos.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            t += Textos.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The movement enum is cast to int and formatted "00", so a value of 2 becomes "02"
            // and fills both columns.
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);

            // Format "0" writes the print type's integer with no padding, so a value of 1 becomes
            // "1" in the single column.
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_Impressao).ToString("0"), 1);

            // Frente and Verso share one layout, and any other enum value falls through to the
            // else branch.
            if (myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Frente ||
                myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Verso)
            {
                t += Textos.Pegar_Texto_Largura_Fixa(myNumero_Linha_Impressa, 2);
                t += Textos.Pegar_Texto_Largura_Fixa(myMensagem, 140);
                t += Textos.Pegar_Texto_Largura_Fixa(myTipo_Fonte, 2);
                t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_01, 78);
            }
            else
            {
                t += Textos.Pegar_Texto_Largura_Fixa(myInformacao_5, 40);
                t += Textos.Pegar_Texto_Largura_Fixa(myInformacao_6, 40);
                t += Textos.Pegar_Texto_Largura_Fixa(myInformacao_7, 40);
                t += Textos.Pegar_Texto_Largura_Fixa(myInformacao_8, 40);
                t += Textos.Pegar_Texto_Largura_Fixa(myInformacao_9, 40);
                t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_02, 22);
            }

            return Textos.Remover_Acentos(t);
        }

        #endregion
    }
}
