/*
 * Holds the account, title, payer and occurrence fields of one segment T detail record as plain
 * get/set properties. Unlike segments Q and S it has no ToString override, so it builds no text
 * line; values are only stored and read back. The clsServico given to the constructor is kept and
 * can also be read or replaced through Servico.
 */
using System;

namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
    public class clsRegistro_Detalhe_Seg_T : clsControle
    {
        private clsServico myServico;

        private string myNosso_Numero = string.Empty;

        private string myNumero_Documento = string.Empty;

        /// <summary>
        /// Starts at DateTime.MinValue, so a record whose due date was never set reports that
        /// value.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;

        private string myIdentificacao_Titulo_Empresa = string.Empty;

        private string myDados_Pagador_Nome = string.Empty;

        private string myCNAB = string.Empty;

        /// <summary>
        /// These fields and those below have no initializer, so until set the strings stay null,
        /// the numbers 0 and the enums their 0 member. The string fields above instead start as
        /// string.Empty.
        /// </summary>
        private string myEmpresa_CC_Agencia_Codigo;
        private string myEmpresa_CC_Agencia_DV;
        private string myEmpresa_CC_Conta_Numero;
        private string myEmpresa_CC_Conta_DV;
        private string myEmpresa_CC_DV;
        private int myCarteira;
        private double myValor_Titulo;
        private int myBanco_Cobrador_Recebedor;
        private int myAgencia_Cobradora;
        private int myDV;
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda;
        private int myDados_Pagador_Inscricao_Tipo;
        /// <summary>
        /// Held as int rather than text, so leading zeros of the number are not kept, unlike the
        /// payer number in segment Q, which is a string padded with '0'.
        /// </summary>
        private int myDados_Pagador_Inscricao_Numero;
        private int myNumero_Contrato;
        private double myValor_Tarifa_Custas;
        private clsTipos_Enum.eMovimento_Ocorrencia myMotivo_Ocorrencia;

        /// <summary>
        /// Only the service is set here; every other field keeps its declared default.
        /// </summary>
        public clsRegistro_Detalhe_Seg_T(clsServico myServico)
        {
            this.myServico = myServico;
        }

        /// <summary>
        /// The CC_* properties read and write the myEmpresa_CC_* fields; the property names drop
        /// the Empresa part.
        /// </summary>
        public string CC_Agencia_Codigo
        {
            get { return myEmpresa_CC_Agencia_Codigo; }
            set { myEmpresa_CC_Agencia_Codigo = value; }
        }

        public string CC_Agencia_DV
        {
            get { return myEmpresa_CC_Agencia_DV; }
            set { myEmpresa_CC_Agencia_DV = value; }
        }

        public string CC_Conta_Numero
        {
            get { return myEmpresa_CC_Conta_Numero; }
            set { myEmpresa_CC_Conta_Numero = value; }
        }

        public string CC_Conta_DV
        {
            get { return myEmpresa_CC_Conta_DV; }
            set { myEmpresa_CC_Conta_DV = value; }
        }

        public string CC_DV
        {
            get { return myEmpresa_CC_DV; }
            set { myEmpresa_CC_DV = value; }
        }

        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }

        public int Carteira
        {
            get { return myCarteira; }
            set { myCarteira = value; }
        }

        public string Numero_Documento
        {
            get { return myNumero_Documento; }
            set { myNumero_Documento = value; }
        }

        public DateTime Vencimento
        {
            get { return myVencimento; }
            set { myVencimento = value; }
        }

        public double Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }

        public int Banco_Cobrador_Recebedor
        {
            get { return myBanco_Cobrador_Recebedor; }
            set { myBanco_Cobrador_Recebedor = value; }
        }

        public int Agencia_Cobradora
        {
            get { return myAgencia_Cobradora; }
            set { myAgencia_Cobradora = value; }
        }

        public int DV
        {
            get { return myDV; }
            set { myDV = value; }
        }

        public string Identificacao_Titulo_Empresa
        {
            get { return myIdentificacao_Titulo_Empresa; }
            set { myIdentificacao_Titulo_Empresa = value; }
        }

        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda
        {
            get { return myCodigo_Moeda; }
            set { myCodigo_Moeda = value; }
        }

        public int Dados_Pagador_Inscricao_Tipo
        {
            get { return myDados_Pagador_Inscricao_Tipo; }
            set { myDados_Pagador_Inscricao_Tipo = value; }
        }

        public int Dados_Pagador_Inscricao_Numero
        {
            get { return myDados_Pagador_Inscricao_Numero; }
            set { myDados_Pagador_Inscricao_Numero = value; }
        }

        public string Dados_Pagador_Nome
        {
            get { return myDados_Pagador_Nome; }
            set { myDados_Pagador_Nome = value; }
        }

        public int Numero_Contrato
        {
            get { return myNumero_Contrato; }
            set { myNumero_Contrato = value; }
        }

        public double Valor_Tarifa_Custas
        {
            get { return myValor_Tarifa_Custas; }
            set { myValor_Tarifa_Custas = value; }
        }

        public clsTipos_Enum.eMovimento_Ocorrencia Motivo_Ocorrencia
        {
            get { return myMotivo_Ocorrencia; }
            set { myMotivo_Ocorrencia = value; }
        }

        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        /// <summary>
        /// Unlike segments Q, S and U, this record lets the service be read and replaced after
        /// construction through this property.
        /// </summary>
        public clsServico Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }
    }
}
