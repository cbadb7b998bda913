/*
 * Builds one fixed-width detail line for a segment record by combining its own printing fields
 * with values read from a shared clsServico. The constructor stores the service, the properties
 * fill the fields, and ToString joins everything in order and strips accents from the result. The
 * sequence number, segment, CNAB filler and movement code are read from the service only inside
 * ToString, so the line shows the service's state at the moment ToString is called.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240 {
    public class clsRegistro_Detalhe_Seg_S : clsControle {
        /// <summary>
        /// ToString reads four values from this object, so a service must be supplied before the
        /// line is built.
        /// </summary>
        private clsServico myServico;

        private clsTipos_Enum.eIdentificacao_Impressao myTipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Frente;
        private string myNumero_Linha_Impressa = string.Empty;
        private string myMensagem = string.Empty;
        private string myTipo_Fonte = string.Empty;
        /// <summary>
        /// No property sets myCNAB_01 or myCNAB_02, so both stay empty and only fill blank space in
        /// ToString.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        private string myTipo_Impressao_Corpo = string.Empty;
        private string myInformacao_5 = string.Empty;
        private string myInformacao_6 = string.Empty;
        private string myInformacao_7 = string.Empty;
        private string myInformacao_8 = string.Empty;
        private string myInformacao_9 = string.Empty;
        private string myCNAB_02 = string.Empty;

        public clsRegistro_Detalhe_Seg_S(clsServico myServico) {
            this.myServico = myServico;
        }

        /// <summary>
        /// Defaults to Frente and decides which layout ToString writes. Frente and Verso write the
        /// line number, message and font; any other value writes Informacao_5 to Informacao_9
        /// instead.
        /// </summary>
        public clsTipos_Enum.eIdentificacao_Impressao Tipo_Impressao {
            get { return myTipo_Impressao; }
            set { myTipo_Impressao = value; }
        }
        public string Numero_Linha_Impressa {
            get { return myNumero_Linha_Impressa; }
            set { myNumero_Linha_Impressa = value; }
        }
        public string Mensagem {
            get { return myMensagem; }
            set { myMensagem = value; }
        }
        public string Tipo_Fonte {
            get { return myTipo_Fonte; }
            set { myTipo_Fonte = value; }
        }
        public string Tipo_Impressao_Corpo {
            get { return myTipo_Impressao_Corpo; }
            set { myTipo_Impressao_Corpo = value; }
        }
        public string Informacao_5 {
            get { return myInformacao_5; }
            set { myInformacao_5 = value; }
        }
        public string Informacao_6 {
            get { return myInformacao_6; }
            set { myInformacao_6 = value; }
        }
        public string Informacao_7 {
            get { return myInformacao_7; }
            set { myInformacao_7 = value; }
        }
        public string Informacao_8 {
            get { return myInformacao_8; }
            set { myInformacao_8 = value; }
        }
        public string Informacao_9 {
            get { return myInformacao_9; }
            set { myInformacao_9 = value; }
        }


        /// <summary>
        /// The common prefix requests 3+4+1+5+1+1+2+1 = 18 positions. Each branch requests 222 more
        /// (2+140+2+78, or 5×40+22), so both layouts ask for 240 in total.
        /// </summary>
        public override string ToString() {
            string sLinha = ""; ;

            sLinha += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            sLinha += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The enum is cast to its number and formatted with two digits, so movement code 1
            // becomes "01".
            sLinha += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Impressao).ToString("0"), 1);
            if (myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Frente ||
                myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Verso) {
                // Only this field passes '0' as fill character; the message and font calls pass
                // none.
                sLinha += Texto.Pegar_Texto_Largura_Fixa(myNumero_Linha_Impressa, 2, '0');
                sLinha += Texto.Pegar_Texto_Largura_Fixa(myMensagem, 140);
                sLinha += Texto.Pegar_Texto_Largura_Fixa(myTipo_Fonte, 2);
                sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 78);
            } else {
                sLinha += Texto.Pegar_Texto_Largura_Fixa(myInformacao_5, 40);
                sLinha += Texto.Pegar_Texto_Largura_Fixa(myInformacao_6, 40);
                sLinha += Texto.Pegar_Texto_Largura_Fixa(myInformacao_7, 40);
                sLinha += Texto.Pegar_Texto_Largura_Fixa(myInformacao_8, 40);
                sLinha += Texto.Pegar_Texto_Largura_Fixa(myInformacao_9, 40);
                sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 22);
            }

            // Accents are removed once from the whole assembled line, which covers the service
            // values as well as this record's own fields.
            return Funcoes.Texto.Remover_Acentos(sLinha);
        }
    }
}
