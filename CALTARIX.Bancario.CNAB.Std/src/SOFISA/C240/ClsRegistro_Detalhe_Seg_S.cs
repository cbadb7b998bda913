/*
 * Formats one segment S detail record of a CNAB 240 remittance as a single text line. The
 * constructor keeps the clsServico it is given, and ToString reads that service's sequence number,
 * segment code, CNAB filler and movement code, so the caller must set those on the service before
 * formatting. The inherited Controle_Codigo, Controle_Lote and Controle_Registro open the line.
 * Tipo_Impressao then selects the body: a print line for Frente or Verso, and five 40-character
 * information fields for any other value.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    public class clsRegistro_Detalhe_Seg_S : clsControle
    {
        #region Variaveis

        private clsServico myServico;

        //S
        private clsTipos_Enum.eIdentificacao_Impressao myTipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Frente;
        private string myNumero_Linha_Impressa = string.Empty;
        private string myMensagem = string.Empty;
        private string myTipo_Fonte = string.Empty;
        /// <summary>
        /// No property exposes myCNAB_01 or myCNAB_02, so both stay empty and are written only as
        /// blank filler of their requested widths.
        /// </summary>
        private string myCNAB_01 = string.Empty;

        //S
        private string myTipo_Impressao_Corpo = string.Empty;
        private string myInformacao_5 = string.Empty;
        private string myInformacao_6 = string.Empty;
        private string myInformacao_7 = string.Empty;
        private string myInformacao_8 = string.Empty;
        private string myInformacao_9 = string.Empty;
        private string myCNAB_02 = string.Empty;
        #endregion


        /// <summary>
        /// Keeps the service so that ToString can read its per-record values (sequence, segment,
        /// movement code) at formatting time.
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
            string _Valor_Retorno = "";

            #region Segmento S

            // The common prefix requests 3 + 4 + 1 + 5 + 1 + 1 + 2 + 1 = 18 characters before the
            // branch.
            _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo, 3);
            _Valor_Retorno += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, fZerarSeNegativo: true, iTamanho_Campo: 4);
            _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            _Valor_Retorno += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, fZerarSeNegativo: true, iTamanho_Campo: 5);
            _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);

            // The movement code enum is cast to its integer and formatted with two digits, so a
            // value of 6 is written as "06".
            _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // The print type is written as the integer value of the enum member in one digit.
            _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Impressao).ToString("0"), 1);

            // Both branches request 222 characters (2 + 140 + 2 + 78, and 5 × 40 + 22), so the
            // line asks for 240 whichever branch runs.
            if (myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Frente || myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Verso)
            {
                // Unlike the other text fields, this one passes '0' as the extra argument of
                // Pegar_Texto_Largura_Fixa.
                _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(myNumero_Linha_Impressa, 2, '0');
                _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(myMensagem, 140);
                _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(myTipo_Fonte, 2);
                _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 78);
            }
            else
            {
                // Any Tipo_Impressao other than Frente or Verso lands here, and
                // Numero_Linha_Impressa, Mensagem and Tipo_Fonte are left out of the line.
                _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(myInformacao_5, 40);
                _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(myInformacao_6, 40);
                _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(myInformacao_7, 40);
                _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(myInformacao_8, 40);
                _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(myInformacao_9, 40);

                _Valor_Retorno += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 22);
            }

            #endregion

            // Accent removal is applied once to the whole assembled line rather than field by
            // field.
            return Funcoes.Texto.Remover_Acentos(_Valor_Retorno);
        }
    }
}
