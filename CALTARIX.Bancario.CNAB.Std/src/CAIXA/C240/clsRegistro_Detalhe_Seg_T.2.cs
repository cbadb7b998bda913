using System;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    /// <summary>
    /// Detail segment T: slip identification, due date, amount and payer data. This class only
    /// holds the values and writes no line of its own.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_T : clsControle
    {

        #region Class Vars

        /// <summary>
        /// Unlike the fields marked Set, the account fields below are never given defaults, so they
        /// stay null until assigned.
        /// </summary>
        private clsServico myServico; //Get
        private string myEmpresa_CC_Agencia_Codigo; //Get
        private string myEmpresa_CC_Agencia_DV; //Get
        private string myEmpresa_CC_Conta_Numero; //Get
        private string myEmpresa_CC_Conta_DV; //Get
        private string myEmpresa_CC_DV; //Get

        private string myNosso_Numero = string.Empty; //Set
        private int myCarteira; //Set
        private string myNumero_Documento = string.Empty; //Set
        /// <summary>
        /// DateTime.MinValue marks a due date that has not been set.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue; //Set
        private decimal myValor_Titulo; //Set
        private int myBanco_Cobrador_Recebedor; //Set
        private int myAgencia_Cobradora; //Set
        private int myDV; //Set

        private string myIdentificacao_Titulo_Empresa = string.Empty; //Set
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda; //Set
        private int myDados_Pagador_Inscricao_Tipo; //Set
        /// <summary>
        /// An int holds at most 2,147,483,647, ten digits, so a 14-digit CNPJ cannot be stored in
        /// this field.
        /// </summary>
        private int myDados_Pagador_Inscricao_Numero; //Set
        private string myDados_Pagador_Nome = string.Empty; //Set
        private int myNumero_Contrato; //Set
        private decimal myValor_Tarifa_Custas; //Set
        private clsTipos_Enum.eMovimento_Ocorrencia myMotivo_Ocorrencia; //Set
        private string myCNAB = string.Empty; //Set

        #endregion


        #region Construtores

        /// <summary>
        /// Keeps the shared service object; the Servico property can replace it later.
        /// </summary>
        public clsRegistro_Detalhe_Seg_T(clsServico myServico)
        {
            this.myServico = myServico;
        }

        #endregion


        #region Class Property


        /// <summary>
        /// Identificação da Agência Beneficiária na CAIXA
        /// </summary>
        public string CC_Agencia_Codigo
        {
            get { return myEmpresa_CC_Agencia_Codigo; }
            set { myEmpresa_CC_Agencia_Codigo = value; }
        }

        /// <summary>
        /// Dígito Verificador do Número da Agência Beneficiária
        /// </summary>
        public string CC_Agencia_DV
        {
            get { return myEmpresa_CC_Agencia_DV; }
            set { myEmpresa_CC_Agencia_DV = value; }
        }

        /// <summary>
        /// Número da Conta Corrente
        /// </summary>
        public string CC_Conta_Numero
        {
            get { return myEmpresa_CC_Conta_Numero; }
            set { myEmpresa_CC_Conta_Numero = value; }
        }

        /// <summary>
        /// Dígito Verificador da Conta
        /// </summary>
        public string CC_Conta_DV
        {
            get { return myEmpresa_CC_Conta_DV; }
            set { myEmpresa_CC_Conta_DV = value; }
        }

        /// <summary>
        /// Dígito Verificador da Conta Corrente
        /// </summary>
        public string CC_DV
        {
            get { return myEmpresa_CC_DV; }
            set { myEmpresa_CC_DV = value; }
        }

        /// <summary>
        /// Identificação do Título no Banco
        /// </summary>
        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }

        /// <summary>
        /// Identificação da Carteira
        /// </summary>
        public int Carteira
        {
            get { return myCarteira; }
            set { myCarteira = value; }
        }

        /// <summary>
        /// Número do Documento
        /// </summary>
        public string Numero_Documento
        {
            get { return myNumero_Documento; }
            set { myNumero_Documento = value; }
        }

        /// <summary>
        /// Data de Vencimento do Título
        /// </summary>
        public DateTime Vencimento
        {
            get { return myVencimento; }
            set { myVencimento = value; }
        }

        /// <summary>
        /// Valor de Vencimento do Título
        /// </summary>
        public decimal Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }

        /// <summary>
        /// Banco Cobrador/Recebedor
        /// </summary>
        public int Banco_Cobrador_Recebedor
        {
            get { return myBanco_Cobrador_Recebedor; }
            set { myBanco_Cobrador_Recebedor = value; }
        }

        /// <summary>
        /// Agência Cobradora do Banco
        /// </summary>
        public int Agencia_Cobradora
        {
            get { return myAgencia_Cobradora; }
            set { myAgencia_Cobradora = value; }
        }

        /// <summary>
        /// DV - Dígito Verificador do Nosso Número
        /// </summary>
        public int DV
        {
            get { return myDV; }
            set { myDV = value; }
        }

        /// <summary>
        /// Identificação do Título na Empresa Cedente
        /// </summary>
        public string Identificacao_Titulo_Empresa
        {
            get { return myIdentificacao_Titulo_Empresa; }
            set { myIdentificacao_Titulo_Empresa = value; }
        }

        /// <summary>
        /// Identificação do Tipo da Moeda
        /// </summary>
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda
        {
            get { return myCodigo_Moeda; }
            set { myCodigo_Moeda = value; }
        }

        /// <summary>
        /// Tipo de Inscrição do Favorecido
        /// </summary>
        public int Dados_Pagador_Inscricao_Tipo
        {
            get { return myDados_Pagador_Inscricao_Tipo; }
            set { myDados_Pagador_Inscricao_Tipo = value; }
        }

        /// <summary>
        /// Número do CNPJ do Favorecido
        /// </summary>
        public int Dados_Pagador_Inscricao_Numero
        {
            get { return myDados_Pagador_Inscricao_Numero; }
            set { myDados_Pagador_Inscricao_Numero = value; }
        }

        /// <summary>
        /// Razão Social do Favorecido
        /// </summary>
        public string Dados_Pagador_Nome
        {
            get { return myDados_Pagador_Nome; }
            set { myDados_Pagador_Nome = value; }
        }

        /// <summary>
        /// Número do Contrato
        /// </summary>
        public int Numero_Contrato
        {
            get { return myNumero_Contrato; }
            set { myNumero_Contrato = value; }
        }

        /// <summary>
        /// Valor da Tarifa / Custas
        /// </summary>
        public decimal Valor_Tarifa_Custas
        {
            get { return myValor_Tarifa_Custas; }
            set { myValor_Tarifa_Custas = value; }
        }

        /// <summary>
        /// Occurrence reason code for the slip, taken from clsTipos_Enum.eMovimento_Ocorrencia.
        /// </summary>
        public clsTipos_Enum.eMovimento_Ocorrencia Motivo_Ocorrencia
        {
            get { return myMotivo_Ocorrencia; }
            set { myMotivo_Ocorrencia = value; }
        }

        /// <summary>
        /// CNAB
        /// </summary>
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        /// <summary>
        /// Servico
        /// </summary>
        public clsServico Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }

        #endregion

    }
}
