using System;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    /// <summary>
    /// Batch header record. The operation type, service type, service filler and batch layout
    /// version are fixed by field initializers and have no setters.
    /// </summary>
    public class clsRemessa_Header_Lote : clsControle
    {

        #region Class Vars

        //Cabealho do Serviço
        private string myServico_Tipo_Operacao = "R";
        private string myServico_Tipo = "01";
        private string myServico_CNAB = "00";
        private string myServico_Layout_Lote_Versao = "067";
        //Registro Header de Lote CAIXA
        private string myCNAB_01 = string.Empty;
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Codigo_Beneficiario = string.Empty;
        private string myEmpresa_Codigo_Beneficiario_Digito = string.Empty;
        private string myEmpresa_Uso_Exclusivo_01 = string.Empty;
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_Boleto_Pers = string.Empty;
        private string myEmpresa_Uso_Exclusivo_02 = string.Empty;
        private string myEmpresa_CC_DV = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myInformacao_1 = string.Empty;
        private string myInformacao_2 = string.Empty; 
        private int myControle_Cobrança_Num_Rem_Ret = 0;
        /// <summary>
        /// Defaults to MaxValue, not MinValue, so an unset recording date is written as 31129999.
        /// </summary>
        private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
        /// <summary>
        /// MinValue stays in place unless set, and is written as 00000000.
        /// </summary>
        private DateTime myData_do_Credito = DateTime.MinValue;
        private string myCNAB_02 = string.Empty;


        #endregion


        #region Construtores

        public clsRemessa_Header_Lote()
        {

        }

        #endregion


        #region Class Property

        #region Empresa

        /// <summary>
        /// Tipo de Inscrição da Empresa
        /// </summary>
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
        {
            get { return myEmpresa_Inscricao_Tipo; }
            set { myEmpresa_Inscricao_Tipo = value; }
        }

        /// <summary>
        /// Número de Inscriçao da Empresa
        /// </summary>
        public string Empresa_Inscricao_Numero
        {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }

        /// <summary>
        /// Código de Identificação Fixado pela CAIXA
        /// </summary>
        public string Empresa_Codigo_Beneficiario
        {
            get { return myEmpresa_Codigo_Beneficiario; }
            set { myEmpresa_Codigo_Beneficiario = value; }
        }

        /// <summary>
        /// Dígito Verificador do Código de Identificação Fixado pela CAIXA
        /// </summary>
        public string Empresa_Codigo_Beneficiario_Digito
        {
            get { return myEmpresa_Codigo_Beneficiario_Digito; }
            set { myEmpresa_Codigo_Beneficiario_Digito = value; }
        }

        /// <summary>
        /// Uso Exlusivo da CAIXA - brancos
        /// </summary>
        public string Empresa_Uso_Exclusivo_01
        {
            get { return myEmpresa_Uso_Exclusivo_01; }
            set { myEmpresa_Uso_Exclusivo_01 = value; }
        }

        /// <summary>
        /// Agência
        /// </summary>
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


        /// <summary>
        /// Dígito Verificador da Agência
        /// </summary>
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

        /// <summary>
        /// Código BOLETO_PERS 
        /// </summary>
        public string Empresa_Boleto_Pers
        {
            get { return myEmpresa_Boleto_Pers; }
            set { myEmpresa_Boleto_Pers = value; }
        }

        /// <summary>
        /// Uso Exlusivo da CAIXA - brancos
        /// </summary>
        public string Empresa_Uso_Exclusivo_02
        {
            get { return myEmpresa_Uso_Exclusivo_02; }
            set { myEmpresa_Uso_Exclusivo_02 = value; }
        }

        /// <summary>
        /// Dígito Verificador da Conta
        /// </summary>
        public string Empresa_CC_DV
        {
            get
            {
                return myEmpresa_CC_DV;
            }
            set
            {
                myEmpresa_CC_DV = value;
            }
        }

        /// <summary>
        /// Nome por Extenso da Empresa
        /// </summary>
        public string Empresa_Nome
        {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }

        /// <summary>
        /// Mensagem 1
        /// </summary>
        public string Informacao_1
        {
            get { return myInformacao_1; }
            set
            {
                myInformacao_1 = value;
            }
        }

        /// <summary>
        /// Mensagem 2
        /// </summary>
        public string Informacao_2
        {
            get { return myInformacao_2; }
            set { myInformacao_2 = value; }
        }

        /// <summary>
        /// Busca e Controla o Numero Sequencial gerado no Remessa e mandado para o Retorno do Banco
        /// </summary>
        public int Controle_Cobrança_Num_Rem_Ret
        {
            get { return myControle_Cobrança_Num_Rem_Ret; }
            set {myControle_Cobrança_Num_Rem_Ret = value;}
        }

        /// <summary>
        /// Data De Gravação do Arquivo de Remessa
        /// </summary>
        public DateTime Controle_Cobranca_Data_Gravacao
        {
            get { return myControle_Cobranca_Data_Gravacao; }
            set { myControle_Cobranca_Data_Gravacao = value; }
        }

        /// <summary>
        /// Data de Credito ou Debito
        /// </summary>
        public DateTime Data_do_Credito
        {
            get { return myData_do_Credito; }
            set { myData_do_Credito = value; }
        }
        #endregion

        #endregion

        /// <summary>
        /// Builds the batch header line: 3+4+1+1+2+2+3+1+1+15+6+1+13+5+1+6+7+1+30+40+40+8+8+8+33 =
        /// 240 characters.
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
            //Tipo Operação (Remessa ou Retorno)
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);
            //Tipo Serviço
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2);
            //CNAB
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2);
            //Versão do Lote
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3);
            //Complemento de Registro
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1);
            //Tipo de Inscrição da Empresa
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            //Número de Inscriçao da Empresa
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0',Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Codigo do Beneficiario - Codigo fornecido pela Empresa
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo_Beneficiario, 6, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Digito Verificador do Benficiario - Codigo fornecido pela Empresa
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo_Beneficiario_Digito, 1, '0');
            //Uso Exclusivo CAIX
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Uso_Exclusivo_01, 13, '0');
            //Agencia CC
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Digito Verificador da Agencia
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
            //Código de Boleto Personalizado
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myEmpresa_Boleto_Pers), 6, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            //Uso Exclusivo CAIXA
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Uso_Exclusivo_02, 7, '0');
            //Digito Verificador da Conta
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');
            //Nome da Empresa
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            //Mensagem 1
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40);
            //Mensagem 2
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_2, 40);
            //Número Remessa / Retorno - Seguentra por Agencia, Conta, Codigo do Banco Correspondende
            mylinha += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8);
            //Data de Gravação do Arquivo de Remessa
            mylinha += myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");
            //Data de Crédito
            mylinha += (myData_do_Credito == DateTime.MinValue) ? "00000000" : myData_do_Credito.ToString("ddMMyyyy");
            //CNAB
            mylinha += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 33);
            

            // Accents are removed after the fixed widths are applied, so each field keeps its
            // place.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(mylinha);
        }
    }
}
