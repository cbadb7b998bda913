/*
 * Holds the values of one segment T detail record as plain properties: company agency and account
 * with their check digits, Nosso_Numero, wallet, document number, due date, title value,
 * collecting bank and agency, payer identification, contract, fee and occurrence reason. Unlike
 * segment R, it has no ToString override here, so the class itself neither formats nor parses any
 * line. The clsServico reference is stored on construction and can also be replaced through the
 * Servico property.
 */
using System;

namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    public class clsRegistro_Detalhe_Seg_T : clsControle
    {
        private clsServico myServico;
        /// <summary>
        /// The five company account fields have no initializer and so start as null, while the
        /// other strings start as string.Empty; code that reads them unset must expect null.
        /// </summary>
        private string myEmpresa_CC_Agencia_Codigo;
        private string myEmpresa_CC_Agencia_DV;
        private string myEmpresa_CC_Conta_Numero;
        private string myEmpresa_CC_Conta_DV;
        private string myEmpresa_CC_DV;
        private string myNosso_Numero = string.Empty;
        private int myCarteira;
        private string myNumero_Documento = string.Empty;
        /// <summary>
        /// DateTime.MinValue is the starting value, matching the "no date" marker that segment R
        /// tests for.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;
        private double myValor_Titulo;
        private int myBanco_Cobrador_Recebedor;
        private int myAgencia_Cobradora;
        /// <summary>
        /// DV is an int here, while the account and agency check digits above are strings.
        /// </summary>
        private int myDV;
        private string myIdentificacao_Titulo_Empresa = string.Empty;
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda;
        private int myDados_Pagador_Inscricao_Tipo;
        /// <summary>
        /// The payer registration number is an int, so its values are limited to int.MaxValue
        /// (2147483647).
        /// </summary>
        private int myDados_Pagador_Inscricao_Numero;
        private string myDados_Pagador_Nome = string.Empty;
        private int myNumero_Contrato;
        private double myValor_Tarifa_Custas;
        /// <summary>
        /// With no initializer this starts at the enum member whose value is zero.
        /// </summary>
        private clsTipos_Enum.eMovimento_Ocorrencia myMotivo_Ocorrencia;
        private string myCNAB = string.Empty;

        public clsRegistro_Detalhe_Seg_T(clsServico myServico) => this.myServico = myServico;

        public string CC_Agencia_Codigo
        {
            get => this.myEmpresa_CC_Agencia_Codigo;
            set => this.myEmpresa_CC_Agencia_Codigo = value;
        }

        public string CC_Agencia_DV
        {
            get => this.myEmpresa_CC_Agencia_DV;
            set => this.myEmpresa_CC_Agencia_DV = value;
        }

        public string CC_Conta_Numero
        {
            get => this.myEmpresa_CC_Conta_Numero;
            set => this.myEmpresa_CC_Conta_Numero = value;
        }

        public string CC_Conta_DV
        {
            get => this.myEmpresa_CC_Conta_DV;
            set => this.myEmpresa_CC_Conta_DV = value;
        }

        public string CC_DV
        {
            get => this.myEmpresa_CC_DV;
            set => this.myEmpresa_CC_DV = value;
        }

        public string Nosso_Numero
        {
            get => this.myNosso_Numero;
            set => this.myNosso_Numero = value;
        }

        public int Carteira
        {
            get => this.myCarteira;
            set => this.myCarteira = value;
        }

        public string Numero_Documento
        {
            get => this.myNumero_Documento;
            set => this.myNumero_Documento = value;
        }

        public DateTime Vencimento
        {
            get => this.myVencimento;
            set => this.myVencimento = value;
        }

        public double Valor_Titulo
        {
            get => this.myValor_Titulo;
            set => this.myValor_Titulo = value;
        }

        public int Banco_Cobrador_Recebedor
        {
            get => this.myBanco_Cobrador_Recebedor;
            set => this.myBanco_Cobrador_Recebedor = value;
        }

        public int Agencia_Cobradora
        {
            get => this.myAgencia_Cobradora;
            set => this.myAgencia_Cobradora = value;
        }

        public int DV
        {
            get => this.myDV;
            set => this.myDV = value;
        }

        public string Identificacao_Titulo_Empresa
        {
            get => this.myIdentificacao_Titulo_Empresa;
            set => this.myIdentificacao_Titulo_Empresa = value;
        }

        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda
        {
            get => this.myCodigo_Moeda;
            set => this.myCodigo_Moeda = value;
        }

        public int Dados_Pagador_Inscricao_Tipo
        {
            get => this.myDados_Pagador_Inscricao_Tipo;
            set => this.myDados_Pagador_Inscricao_Tipo = value;
        }

        public int Dados_Pagador_Inscricao_Numero
        {
            get => this.myDados_Pagador_Inscricao_Numero;
            set => this.myDados_Pagador_Inscricao_Numero = value;
        }

        public string Dados_Pagador_Nome
        {
            get => this.myDados_Pagador_Nome;
            set => this.myDados_Pagador_Nome = value;
        }

        public int Numero_Contrato
        {
            get => this.myNumero_Contrato;
            set => this.myNumero_Contrato = value;
        }

        public double Valor_Tarifa_Custas
        {
            get => this.myValor_Tarifa_Custas;
            set => this.myValor_Tarifa_Custas = value;
        }

        public clsTipos_Enum.eMovimento_Ocorrencia Motivo_Ocorrencia
        {
            get => this.myMotivo_Ocorrencia;
            set => this.myMotivo_Ocorrencia = value;
        }

        public string CNAB
        {
            get => this.myCNAB;
            set => this.myCNAB = value;
        }

        /// <summary>
        /// This is the only property across these record classes that exposes the service, and its
        /// setter lets a caller swap it after construction.
        /// </summary>
        public clsServico Servico
        {
            get => this.myServico;
            set => this.myServico = value;
        }
    }
}
