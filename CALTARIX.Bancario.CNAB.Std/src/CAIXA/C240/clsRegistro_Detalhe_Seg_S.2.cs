namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    /// <summary>
    /// Detail segment S: the print-message record of a slip. It reads the batch-wide sequence,
    /// segment letter and movement code from the clsServico given to the constructor, so those must
    /// be set before ToString runs.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_S : clsControle
    {
        #region Class Vars
        /// <summary>
        /// Held by reference, so ToString writes whatever sequence and movement code the shared
        /// service holds at that moment.
        /// </summary>
        private clsServico myClsServico;

        /// <summary>
        /// Defaults to Frente, which takes the short branch of ToString (line number, font, filler)
        /// instead of the five 40-character information fields.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Impressao myTipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Frente;
        private string myNumero_Linha_Impressa = string.Empty;
        private string myMensagem = string.Empty;
        private string myTipo_Fonte = string.Empty;
        /// <summary>
        /// Never assigned in this class, so the 78 characters after the font are always filled from
        /// an empty value.
        /// </summary>
        private string myCNAB_01 = string.Empty;

        private string myTipo_Impressao_Corpo = string.Empty;
        private string myInformacao_5 = string.Empty;
        private string myInformacao_6 = string.Empty;
        private string myInformacao_7 = string.Empty;
        private string myInformacao_8 = string.Empty;
        private string myInformacao_9 = string.Empty;
        /// <summary>
        /// Never assigned in this class; it only pads the tail of the body-print branch to 22
        /// characters.
        /// </summary>
        private string myCNAB_02 = string.Empty;

        #endregion


        #region Construtores

        /// <summary>
        /// Registro de Detalhe do Segmento S para CAIXA
        /// </summary>
        public clsRegistro_Detalhe_Seg_S(clsServico myServico)
        {
            // The service is not checked for null; a null here fails later, when ToString reads
            // Sequencia_Registro.
            this.myClsServico = myServico;
        }
        #endregion


        #region Class Property

        /// <summary>
        /// Identifica se é Impressão na Frente, Frente/Verso, Verso ou Corpo e Ficha de Entrega
        /// </summary>
        public clsTipos_Enum.eIdentificacao_Impressao Tipo_Impressao
        {
            get { return myTipo_Impressao; }
            set { myTipo_Impressao = value; }
        }

        /// <summary>
        /// Identificação do Número da Linha Impressa
        /// </summary>
        public string Numero_Linha_Impressa
        {
            get { return myNumero_Linha_Impressa; }
            set { myNumero_Linha_Impressa = value; }
        }

        /// <summary>
        /// Identificação da Mesagem que se deseja Imprimir
        /// </summary>
        public string Mensagem
        {
            get { return myMensagem; }
            set { myMensagem = value; }
        }

        /// <summary>
        /// Identificação do Tipo da Fonte
        /// </summary>
        public string Tipo_Fonte
        {
            get { return myTipo_Fonte; }
            set { myTipo_Fonte = value; }
        }

        /// <summary>
        /// Identifica Tipo de Impressão "Corpo", dentro do Campo Impressão
        /// </summary>
        public string Tipo_Impressao_Corpo
        {
            get { return myTipo_Impressao_Corpo; }
            set { myTipo_Impressao_Corpo = value; }
        }

        /// <summary>
        /// Informação Cliente "Corpo" Nº 5
        /// </summary>
        public string Informacao_5
        {
            get { return myInformacao_5; }
            set { myInformacao_5 = value; }
        }

        /// <summary>
        /// Informação Cliente "Corpo" Nº 6
        /// </summary>
        public string Informacao_6
        {
            get { return myInformacao_6; }
            set { myInformacao_6 = value; }
        }

        /// <summary>
        /// Informação Cliente "Corpo" Nº 7
        /// </summary>
        public string Informacao_7
        {
            get { return myInformacao_7; }
            set { myInformacao_7 = value; }
        }

        /// <summary>
        /// Informação Cliente "Corpo" Nº 8
        /// </summary>
        public string Informacao_8
        {
            get { return myInformacao_8; }
            set { myInformacao_8 = value; }
        }

        /// <summary>
        /// Informação Cliente "Corpo" Nº 9
        /// </summary>
        public string Informacao_9
        {
            get { return myInformacao_9; }
            set { myInformacao_9 = value; }
        }

        #endregion


        #region Class Methods

        /// <summary>
        /// Builds the segment S line from fixed-width pieces. The shared part is 3+4+1+5+1+1+2+1 =
        /// 18 characters. Frente and Verso add 2+140+2+78 = 222, giving 240 in all; every other print
        /// type adds 5×40+22 = 222, giving 240.
        /// </summary>
        public override string ToString()
        {
            string mylinha = "";

            //Banco
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);
            //Lote
            mylinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4);
            //Registro
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            //Numero Sequencial Registro
            mylinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myClsServico.Sequencia_Registro, 0, 5);
            //Segmento
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myClsServico.Segmento, 1);
            //TIPO REGISTRO LOCK-BOX
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myClsServico.CNAB, 1);
            //CODIGO DE MOVIMENTO REMESSAS - COTROLE DO BANCO
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myClsServico.Cod_Mov_Remessa).ToString("00"), 2);
            //IDENTIFICACAO DE IMPRESAO - FRENTE - FRENTE E VERSO - VERSO - CORPO e FICHA ENTREGA
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Impressao).ToString("0"), 1);

            // Frente and Verso carry a line number, the message and a font code; every other value,
            // Frente/Verso included, is written as the five client information lines. Adding an
            // enum member sends it to the default branch.
            switch (myTipo_Impressao)
            {
                case clsTipos_Enum.eIdentificacao_Impressao.Frente:
                case clsTipos_Enum.eIdentificacao_Impressao.Verso:
                    //FICHA DE EXIGENCIAS - NUMERO DE LINHAS IMPRESSA CN
                    mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNumero_Linha_Impressa, 2);
                    //MENSAGEM A SER IMPRESSA
                    mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myMensagem, 140);
                    //TIPO DA FONTE
                    mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myTipo_Fonte, 2);
                    //COMPLEMENTO TIPO DE REGISTRO
                    mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 78);
                    break;
                default:
                    //INFORMAÇÃO 
                    mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_5, 40);
                    // Reads through the properties while line 172 reads the field directly; both
                    // give the same value, since the accessors only wrap the field.
                    mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Informacao_6, 40);
                    mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Informacao_7, 40);
                    mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Informacao_8, 40);
                    mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Informacao_9, 40);
                    //COMPLEMENTO TIPO DE REGISTRO
                    mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 22);
                    break;
            }
            // Accents are removed after the whole line is built, so each field's width is set
            // before any character is replaced.
            mylinha = CALTARIX.Funcoes.Texto.Remover_Acentos(mylinha);

            return mylinha;
        }
        #endregion

    }
}
