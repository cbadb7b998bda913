using System;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    /// <summary>
    /// File header record: bank, company registration, agreement, agency, beneficiary code and
    /// names, then the file code, generation date and time, sequence, layout and density. ToString
    /// returns the line with accents removed.
    /// </summary>
    public class clsRemessa_Header_Arquivo : clsControle
    {
        #region Variveis de Classe

        //Controle do Banco (POSICOES 1-10 do CNAB)
        private string myCNAB_01 = string.Empty;
        //Tipo de Inscrição da Empresa
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        //Número de Inscrição da Empresa
        private string myEmpresa_Inscricao_Numero = string.Empty;
        //Convenio Lock-Box - Codigo do Cliente Fornecido pela CEF
        private string myEmpresa_Convenio = string.Empty;
        //Agencia Cobradora Onde o Cliente é Correntista - Codigo da Agencia da CEF com o Digito
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        //Conta Corrente Correntista - Codigo da Conta Corrente com o Digito
        private string myEmpresa_Codigo_Beneficiario = string.Empty;
        private string myEmpresa_Codigo_Beneficiario_Digito = string.Empty;
        private string myEmpresa_Uso_Exclusivo = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myBanco_Nome = string.Empty;
        /// <summary>
        /// Never assigned, so the 10-character filler after the bank name is always written from an
        /// empty value.
        /// </summary>
        private string myCNAB_02 = string.Empty;


        //Controle do Arquivo do Banco (POSICOES 143-242 do CNAB)
        //Código Remessa - 1 :: Remessa  2 :: Retorno
        private int myArquivo_Codigo = 1;
        //Data da Geração do Arquivo
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        //Hora da Geração do Arquivo
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        //Numero Sequencial do Arquivo
        private int myArquivo_Numero_Sequencial = 0;
        //Versão do Layout do Arquivo
        private string myArquivo_Layout = "081";
        //Densidade do Arquivo
        private int myArquivo_Desnsidade = 0;
        //Uso Reservado do Banco
        private string myReservado_Banco = string.Empty;
        //Uso Reservado da Empresa
        private string myReservado_Empresa = string.Empty;
        //CNAB
        private string myCNAB_03 = string.Empty;

        #endregion

        #region Construtores
        public clsRemessa_Header_Arquivo()
        {

        }
        #endregion

        #region Propriedades

        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
        {
            get
            {
                return myEmpresa_Inscricao_Tipo;
            }
            set
            {
                myEmpresa_Inscricao_Tipo = value;
            }
        }

        public string Empresa_Inscricao_Numero
        {
            get
            {
                return myEmpresa_Inscricao_Numero;
            }
            set
            {
                myEmpresa_Inscricao_Numero = value;
            }
        }

        public string Empresa_Convenio
        {
            get
            {
                return myEmpresa_Convenio;
            }
            set
            {
                myEmpresa_Convenio = value;
            }
        }

        public string Empresa_CC_Agencia_Codigo
        {
            get
            {
                return myEmpresa_CC_Agencia_Codigo;
            }
            set
            {
                myEmpresa_CC_Agencia_Codigo = value;
            }
        }

        public string Empresa_CC_Agencia_DV
        {
            get
            {
                return myEmpresa_CC_Agencia_DV;
            }
            set
            {
                myEmpresa_CC_Agencia_DV = value;
            }
        }

        public string Empresa_Codigo_Beneficiario
        {
            get
            {
                return myEmpresa_Codigo_Beneficiario;
            }
            set
            {
                myEmpresa_Codigo_Beneficiario = value;
            }
        }

        public string Empresa_Codigo_Beneficiario_Digito
        {
            get
            {
                return myEmpresa_Codigo_Beneficiario_Digito;
            }
            set
            {
                myEmpresa_Codigo_Beneficiario_Digito = value;
            }
        }

        /// <summary>
        /// Uso Exlusivo da Caixa -> brancos
        /// </summary>
        public string Empresa_Uso_Exclusivo
        {
            get { return myEmpresa_Uso_Exclusivo; }
            set { myEmpresa_Uso_Exclusivo = value; }
        }

        /// <summary>
        /// Nome da Empresa
        /// </summary>
        public string Empresa_Nome
        {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }

        /// <summary>
        /// Nome do Banco
        /// </summary>
        public string Banco_Nome
        {
            get { return myBanco_Nome; }
            set { myBanco_Nome = value; }
        }


        /// <summary>
        /// Código Remessa - 1 :: Remessa  2 :: Retorno
        /// </summary>
        public int Arquivo_Codigo
        {
            get { return myArquivo_Codigo; }
            set { myArquivo_Codigo = value; }
        }

        /// <summary>
        /// Data da Geração do Arquivo
        /// </summary>
        public DateTime Arquivo_Data_Geracao
        {
            get { return myArquivo_Data_Geracao; }
            set { myArquivo_Data_Geracao = value; }
        }

        /// <summary>
        /// Hora da Geração do Arquivo
        /// </summary>
        public DateTime Arquivo_Hora_Geracao
        {
            get { return myArquivo_Hora_Geracao; }
            set { myArquivo_Hora_Geracao = value; }
        }

        /// <summary>
        /// Numero Sequencial do Arquivo
        /// </summary>
        public int Arquivo_Sequencia
        {
            get { return myArquivo_Numero_Sequencial; }
            set
            {
                myArquivo_Numero_Sequencial = value;
            }
        }

        /// <summary>
        /// Versão do Layout do Arquivo
        /// </summary>
        public  string Arquivo_Layout
        {
            get { return myArquivo_Layout; }
            set { myArquivo_Layout = value; }
        }

        /// <summary>
        /// Densidade do Arquivo
        /// </summary>
        public int Arquivo_Desnsidade
        {
            get { return myArquivo_Desnsidade; }
            set { myArquivo_Desnsidade = value; }
        }

        /// <summary>
        /// Uso Reservado do Banco
        /// </summary>
        public string Reservado_Banco
        {
            get { return myReservado_Banco; }
            set { myReservado_Banco = value; }
        }

        /// <summary>
        /// Uso Reservado da Empresa
        /// </summary>
        public string Reservado_Empresa
        {
            get { return myReservado_Empresa; }
            set { myReservado_Empresa = value; }
        }

        #endregion

        #region Class Methods

        /// <summary>
        /// Builds the file header line: 3+4+1+9+1+14+20+5+1+6+1+7+30+30+10+1+8+6+6+3+5+20+20+29 =
        /// 240 characters. Changing one width shifts every field after it.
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
            //Complemento Registro
            mylinha += myCNAB_01 = Funcoes.Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9);
            //Tipo de Inscrição da Empresa (1=CPF 2=CNPJ)
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            //Número de Inscriçao da Empresa
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Empresa_Inscricao_Numero, 14);
            //Convênio Lock-Box (Slide Nº76)
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Empresa_Convenio, 20, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            //Agencia Mantedura da Conta
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(Empresa_CC_Agencia_Codigo), 5, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Agencia - Digito Verificador
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Empresa_CC_Agencia_DV, 1);
            //Código do Cedente (Codigo fornecido pela CAIXA)
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(Empresa_Codigo_Beneficiario), 6, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Digito Verificador do Codigo do Cedente
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Empresa_Codigo_Beneficiario_Digito, 1, '0');
            //Uso Exclusivo CAIXA
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Empresa_Uso_Exclusivo, 7, '0');
            //Nome da Empresa
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Empresa_Nome, 30, ' ');
            //Nome do Banco
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Banco_Nome, 30, ' ');
            //CNAB
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10);
            //Codigo do Arquivo (1-Remessa 2-Retorno)
            mylinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1);
            //Data do Arquivo (DDMMAAAA) Slide Nº147
            mylinha += Arquivo_Data_Geracao.ToString("ddMMyyyy");
            //Hora Geração do Arquivo (HHMMSS) Slide Nº148
            mylinha += Arquivo_Hora_Geracao.ToString("HHmmss");
            //Sequencia do Arquivo Slide Nº149
            mylinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);
            //Layout do Arquivo 081
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3);
            //Densidade de Gravação
            mylinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);
            //Uso Reservado do banco
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Reservado_Banco, 20);
            //Uso Reservado da Empresa
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Reservado_Empresa, 20, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
           //CNAB
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 29);

            // Accents are removed last, after all the widths are fixed.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(mylinha);
        }

        #endregion
    }
}
