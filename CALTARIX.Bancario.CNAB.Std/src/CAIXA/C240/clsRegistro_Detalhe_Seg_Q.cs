/*
 * Builds one fixed-width segment Q detail line of a CNAB 240 remittance. The line carries the
 * payer's registration and address, the drawer/guarantor, and the correspondent-bank data. Callers
 * set the properties and then call ToString, which appends every field at its layout width. The
 * bank code, lot and record type come from the inherited clsControle members. The sequence number,
 * segment letter, filler and movement code are read from the clsServico passed to the constructor
 * at the moment ToString runs, so that object must already describe this record. The assembled
 * line goes through accent removal before it is returned.
 */
namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    /// <summary>
    /// Every property is a plain get/set over its backing field with no validation. Lengths,
    /// digit-only content and required values are therefore left to the caller and to the
    /// fixed-width helper used in ToString.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_Q : clsControle
    {
        private string myPagador_Numero_Inscricao = string.Empty;
        private string myPagador_Nome = string.Empty;
        private string myPagador_Endereco = string.Empty;
        private string myPagador_Bairro = string.Empty;
        private string myPagador_CEP = string.Empty;
        private string myPagador_Sufixo_CEP = string.Empty;
        private string myPagador_Cidade = string.Empty;
        private string myPagador_UF = string.Empty;
        /// <summary>
        /// Starts as CNPJ, so ToString sends the guarantor registration number through the
        /// zero-fill helper unless the caller switches this to Nenhum. Nenhum is the only value
        /// that makes ToString write fifteen literal zeros instead.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa mySacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string mySacador_Avalista_Numero_Inscricao = string.Empty;
        private string mySacador_Avalista_Nome = string.Empty;
        private string myCodigo_Banco_Correspondente_Compensacao = string.Empty;
        private string myNosso_Numero_Banco_Correspondente = string.Empty;
        private string myCNAB = string.Empty;

        /// <summary>
        /// Reference to the service object given to the constructor. ToString reads its
        /// Sequencia_Registro, Segmento, CNAB and Cod_Mov_Remessa each time it runs, so changing
        /// the service after building one line affects the next line built from it.
        /// </summary>
        private clsServico myServico;

        public clsTipos_Enum.eTipo_Inscricao_Empresa Pagador_Tipo_Inscricao
        {
            get
            {
                return myPagador_Tipo_Inscricao;
            }
            set
            {
                myPagador_Tipo_Inscricao = value;
            }
        }
        /// <summary>
        /// Declared without an initializer, unlike the guarantor type, so until it is set it holds
        /// the enum's zero value. ToString writes the integer value of this enum as the
        /// one-character inscription type.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myPagador_Tipo_Inscricao;

        /// <summary>
        /// Only stores the reference and does no null check. A null service is not detected here;
        /// the failure would come later, when ToString reads its members.
        /// </summary>
        public clsRegistro_Detalhe_Seg_Q(clsServico myServico)
        {
            this.myServico = myServico;
        }

        /// <summary>
        /// ToString passes this with width 15, fill '0' and side Esquerda, the same call it uses
        /// for the guarantor number when a guarantor type is set.
        /// </summary>
        public string Pagador_Numero_Inscricao
        {
            get
            {
                return myPagador_Numero_Inscricao;
            }
            set
            {
                myPagador_Numero_Inscricao = value;
            }
        }

        /// <summary>
        /// Requested at 40 characters with space as fill. The address (40), district (15) and city
        /// (15) fields use the same space fill.
        /// </summary>
        public string Pagador_Nome
        {
            get
            {
                return myPagador_Nome;
            }
            set
            {
                myPagador_Nome = value;
            }
        }

        public string Pagador_Endereco
        {
            get
            {
                return myPagador_Endereco;
            }
            set
            {
                myPagador_Endereco = value;
            }
        }

        public string Pagador_Bairro
        {
            get
            {
                return myPagador_Bairro;
            }
            set
            {
                myPagador_Bairro = value;
            }
        }

        /// <summary>
        /// The CEP and its suffix are requested at 5 and 3 characters with no fill character
        /// passed, so the caller stores the postal code already split into these two parts.
        /// </summary>
        public string Pagador_CEP
        {
            get
            {
                return myPagador_CEP;
            }
            set
            {
                myPagador_CEP = value;
            }
        }

        public string Pagador_Sufixo_CEP
        {
            get
            {
                return myPagador_Sufixo_CEP;
            }
            set
            {
                myPagador_Sufixo_CEP = value;
            }
        }

        public string Pagador_Cidade
        {
            get
            {
                return myPagador_Cidade;
            }
            set
            {
                myPagador_Cidade = value;
            }
        }

        /// <summary>
        /// Takes the two characters that follow the city in the line.
        /// </summary>
        public string Pagador_UF
        {
            get
            {
                return myPagador_UF;
            }
            set
            {
                myPagador_UF = value;
            }
        }

        /// <summary>
        /// Its integer value is written as one character, and the value Nenhum also decides that
        /// the following 15-character number is written as zeros.
        /// </summary>
        public clsTipos_Enum.eTipo_Inscricao_Empresa Sacador_Avalista_Tipo_Inscricao
        {
            get
            {
                return mySacador_Avalista_Tipo_Inscricao;
            }
            set
            {
                mySacador_Avalista_Tipo_Inscricao = value;
            }
        }

        public string Sacador_Avalista_Numero_Inscricao
        {
            get
            {
                return mySacador_Avalista_Numero_Inscricao;
            }
            set
            {
                mySacador_Avalista_Numero_Inscricao = value;
            }
        }

        public string Sacador_Avalista_Nome
        {
            get
            {
                return mySacador_Avalista_Nome;
            }
            set
            {
                mySacador_Avalista_Nome = value;
            }
        }

        /// <summary>
        /// Requested at 3 characters. The correspondent's nosso número follows at 20 characters
        /// filled with spaces.
        /// </summary>
        public string Codigo_Banco_Correspondente_Compensacao
        {
            get
            {
                return myCodigo_Banco_Correspondente_Compensacao;
            }
            set
            {
                myCodigo_Banco_Correspondente_Compensacao = value;
            }
        }

        public string Nosso_Numero_Banco_Correspondente
        {
            get
            {
                return myNosso_Numero_Banco_Correspondente;
            }
            set
            {
                myNosso_Numero_Banco_Correspondente = value;
            }
        }

        /// <summary>
        /// Occupies the last 8 characters of the line.
        /// </summary>
        public string CNAB
        {
            get
            {
                return myCNAB;
            }
            set
            {
                myCNAB = value;
            }
        }


        /// <summary>
        /// Appends the fields in layout order, and the requested widths add up to 240. The common
        /// header takes 17 (3 bank, 4 lot, 1 record type, 5 sequence, 1 segment, 1 filler, 2
        /// movement). The payer block takes 136 (1+15+40+40+15+5+3+15+2), the guarantor block 56
        /// (1+15+40), and the correspondent data plus the final filler 31 (3+20+8). The movement
        /// code is the enum's integer formatted with "00", so a value of 1 becomes "01".
        /// </summary>
        public override string ToString()
        {
            // The line is built by concatenation from left to right, so each field's position
            // depends on every earlier field keeping its exact width.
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

            //Tipo de Inscrição do Pagador  
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myPagador_Tipo_Inscricao).ToString(), 1);

            //Nº Inscrição do Pagador
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_Numero_Inscricao, 15, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            //Nome do Pagador  
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_Nome, 40, ' ');

            //Endereço do Pagador
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_Endereco, 40, ' ');

            //Bairro do Pagador  
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_Bairro, 15, ' ');

            //CEP do Pagador 
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_CEP, 5);

            //Sufixo do CEP do Pagador 
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_Sufixo_CEP, 3);

            //Cidade do Pagador 
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_Cidade, 15, ' ');

            //UF do Pagador 
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPagador_UF, 2);

            //Tipo de Inscrição do Sacador/Avalista 
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)mySacador_Avalista_Tipo_Inscricao).ToString(), 1);

            //Nº de Inscrição do Sacador/Avalista 
            if (mySacador_Avalista_Tipo_Inscricao == clsTipos_Enum.eTipo_Inscricao_Empresa.Nenhum)
            {
                // With no guarantor, fifteen zeros are written directly instead of calling the
                // helper. The width matches the other branch, so the guarantor name and later
                // fields stay at the same positions.
                Arquivo += "000000000000000";
            }
            else
            {
                // For any other type, the number is passed with width 15, fill '0' and side
                // Esquerda.
                Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Numero_Inscricao, 15, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            }


            //Nome do Sacador/Avalista  
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Nome, 40, ' ');

            //Código do Banco Correspondente na Compensação 
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Banco_Correspondente_Compensacao, 3);

            //Nosso Número do Banco Correspondente  
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero_Banco_Correspondente, 20, ' ');

            //Uso Exclusivo FEBRABAN/CNAB   
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB, 8);

            // Accents are removed once from the whole assembled line rather than field by field,
            // so names, addresses and cities entered with accented letters all pass through it.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(Arquivo);
        }

    }
}
