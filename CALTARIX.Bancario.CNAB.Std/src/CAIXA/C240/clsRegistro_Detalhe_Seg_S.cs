/*
 * Builds the segment S detail line, which carries printing instructions. The line holds either one
 * numbered message line for the front or back, or five free-text information lines. Tipo_Impressao
 * decides which of the two layouts ToString emits, and the fields of the other layout are not
 * written for that line. As in the other segments, the header comes from clsControle and the
 * shared clsServico, and accents are removed from the finished line.
 */
namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    /// <summary>
    /// Properties are plain get/set. Which of them reach the output depends only on Tipo_Impressao
    /// at the moment ToString is called.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_S: clsControle
    {
        private clsServico myServico;
        /// <summary>
        /// Defaults to Frente, so a new record emits the single-message layout until the type is
        /// changed.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Impressao myTipo_Impressao = clsTipos_Enum.eIdentificacao_Impressao.Frente;
        /// <summary>
        /// Used only in the Frente/Verso layout, at 2 characters. In that layout Mensagem takes 140
        /// and Tipo_Fonte takes 2.
        /// </summary>
        private string myNumero_Linha_Impressa = string.Empty;
        private string myMensagem = string.Empty;
        private string myTipo_Fonte = string.Empty;
        /// <summary>
        /// myCNAB_01 and myCNAB_02 are private and start empty. They fill the 78- and 22-character
        /// tails of the two layouts.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Tipo_Impressao_Corpo is stored but is not part of either layout that ToString writes.
        /// </summary>
        private string myTipo_Impressao_Corpo = string.Empty;
        /// <summary>
        /// Informacao_5 through Informacao_9 are written only when Tipo_Impressao is neither Frente
        /// nor Verso, at 40 characters each.
        /// </summary>
        private string myInformacao_5 = string.Empty;
        private string myInformacao_6 = string.Empty;
        private string myInformacao_7 = string.Empty;
        private string myInformacao_8 = string.Empty;
        private string myInformacao_9 = string.Empty;
        private string myCNAB_02 = string.Empty;


        /// <summary>
        /// Stores the service reference. Its sequence, segment, filler and movement code are read
        /// when ToString runs.
        /// </summary>
        public clsRegistro_Detalhe_Seg_S(clsServico myServico)
        {
            this.myServico = myServico;
        }
        public clsTipos_Enum.eIdentificacao_Impressao Tipo_Impressao
        {
            get
            {
                return myTipo_Impressao;
            }
            set
            {
                myTipo_Impressao = value;
            }
        }

        public string Numero_Linha_Impressa
        {
            get
            {
                return myNumero_Linha_Impressa;
            }
            set
            {
                myNumero_Linha_Impressa = value;
            }
        }

        public string Mensagem
        {
            get
            {
                return myMensagem;
            }
            set
            {
                myMensagem = value;
            }
        }

        public string Tipo_Fonte
        {
            get
            {
                return myTipo_Fonte;
            }
            set
            {
                myTipo_Fonte = value;
            }
        }

        public string Tipo_Impressao_Corpo
        {
            get
            {
                return myTipo_Impressao_Corpo;
            }
            set
            {
                myTipo_Impressao_Corpo = value;
            }
        }

        public string Informacao_5
        {
            get
            {
                return myInformacao_5;
            }
            set
            {
                myInformacao_5 = value;
            }
        }

        public string Informacao_6
        {
            get
            {
                return myInformacao_6;
            }
            set
            {
                myInformacao_6 = value;
            }
        }

        public string Informacao_7
        {
            get
            {
                return myInformacao_7;
            }
            set
            {
                myInformacao_7 = value;
            }
        }

        public string Informacao_8
        {
            get
            {
                return myInformacao_8;
            }
            set
            {
                myInformacao_8 = value;
            }
        }

        public string Informacao_9
        {
            get
            {
                return myInformacao_9;
            }
            set
            {
                myInformacao_9 = value;
            }
        }


        /// <summary>
        /// Both layouts add up to 240. The header plus print type give 18 characters. The rest is
        /// either 2+140+2+78 or 5×40+22, which are both 222, so every field after the header
        /// changes position with the chosen type.
        /// </summary>
        public override string ToString()
        {
            // The common header is identical to the one in segments Q and R.
            string Arquivo = "";

            //Código do Banco na Compensação
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);

            //Lote de Serviço
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');

            //Tipo de Registro    
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);

            //Nº Sequencial Registro 
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');

            //Cód. Segmento Reg. Detalhe   
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);

            //Uso Exclusivo FEBRABAN/CNAB
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);

            //Código de Movimento 
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);

            //Tipo de Impressão  
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Impressao).ToString("0"), 1); 

            // Frente and Verso are the only values that select the message layout. Every other
            // enum value falls into the information-lines branch.
            if (myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Frente || myTipo_Impressao == clsTipos_Enum.eIdentificacao_Impressao.Verso)
            {
                //Nº da Linha Flexível  
                Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNumero_Linha_Impressa, 2);

                //Mensagem  
                Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myMensagem, 140);

                //Tipo de Fonte
                Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myTipo_Fonte, 2);

                //Uso CNAB  
                Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 78);
            }
            else
            {
                //Informação 5  
                Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_5, 40); 

                //Informação 6  
                Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_6, 40); 

                //Informação 7  
                Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_7, 40); 

                //Informação 8  
                Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_8, 40); 

                //Informação 9  
                Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_9, 40);

                //Uso Exclusivo FEBRABAN/CNAB
                Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 22);
            }

            // A single accent removal over the whole line covers the message text and the
            // information lines alike.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(Arquivo);
        }

    }
}
