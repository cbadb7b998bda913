using System;
using System.ComponentModel.DataAnnotations;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    /// <summary>
    /// 18 - Registro Detalhe Segmento T
    /// </summary>
    public class clsRegistro_Detalhe_Seg_T : clsControle
    {
        /// <summary>
        /// Segment T only holds values. It has no ToString override, so no fixed-width line is
        /// produced for it here. The parent service is stored exactly as given.
        /// </summary>
        private clsServico myServico;
        
        
        /// <summary>
        /// The beneficiary account fields have no initializer and start as null. The other string
        /// fields here start empty.
        /// </summary>
        private string myEmpresa_CC_Agencia_Codigo;
        private string myEmpresa_CC_Agencia_DV;
        private string myEmpresa_CC_Conta_Numero;
        private string myEmpresa_CC_Conta_DV;
        private string myEmpresa_CC_DV;

        private string myNosso_Numero = string.Empty;
        /// <summary>
        /// Numeric fields start at zero, and the enum fields start at their zero value, until they
        /// are assigned.
        /// </summary>
        private int myCarteira;

        private string myNumero_Documento = string.Empty;
        /// <summary>
        /// MinValue marks a due date that has not been set.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;
        private decimal myValor_Titulo;
        private int myBanco_Cobrador_Recebedor;
        private int myAgencia_Cobradora;
        private int myDV;
        private string myIdentificacao_Titulo_Empresa = string.Empty;
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda;

        private int myDados_Pagador_Inscricao_Tipo;
        private int myDados_Pagador_Inscricao_Numero;
        private string myDados_Pagador_Nome = string.Empty;

        private int myNumero_Contrato;
        private decimal myValor_Tarifa_Custas;

        private clsTipos_Enum.eMovimento_Ocorrencia myMotivo_Ocorrencia;

        /// <summary>
        /// The CNAB text starts empty, and nothing in this class reads or formats it.
        /// </summary>
        private string myCNAB = string.Empty;

        /// <summary>
        /// Inicializa um novo registro de segmento T a partir de um pai
        /// </summary>
        public clsRegistro_Detalhe_Seg_T(clsServico myServico)
        {
            // The parent is kept as given, with no null check.
            this.myServico = myServico;
        }

        /// <summary>
        /// [DADOS BENEFICIÁRIO]: Código da agência cedente
        /// </summary>
        public string CC_Agencia_Codigo { get => myEmpresa_CC_Agencia_Codigo; set => myEmpresa_CC_Agencia_Codigo = value; }
        /// <summary>
        /// [DADOS BENEFICIÁRIO]: Dígito verificador da agência cedente
        /// </summary>
        public string CC_Agencia_DV { get => myEmpresa_CC_Agencia_DV; set => myEmpresa_CC_Agencia_DV = value; }

        /// <summary>
        /// [DADOS BENEFICIÁRIO]: Conta corrente da agência cedente
        /// </summary>
        public string CC_Conta_Numero { get => myEmpresa_CC_Conta_Numero; set => myEmpresa_CC_Conta_Numero = value; }
        /// <summary>
        /// [DADOS BENEFICIÁRIO]: Dígito verificador da conta corrente da agência cedente
        /// </summary>
        public string CC_Conta_DV { get => myEmpresa_CC_Conta_DV; set => myEmpresa_CC_Conta_DV = value; }
        /// <summary>
        /// [DADOS BENEFICIÁRIO]: Dígito verificador do cedente
        /// </summary>
        public string CC_DV { get => myEmpresa_CC_DV; set => myEmpresa_CC_DV = value; }

        /// <summary>
        /// [DADOS TÍTULO]: Nosso número
        /// </summary>
        public string Nosso_Numero { get => myNosso_Numero; set => myNosso_Numero = value; }
        /// <summary>
        /// [DADOS TÍTULO]: Número da carteira
        /// </summary>
        public int Carteira { get => myCarteira; set => myCarteira = value; }
        /// <summary>
        /// [DADOS TÍTULO]: Número do documento
        /// </summary>
        public string Numero_Documento { get => myNumero_Documento; set => myNumero_Documento = value; }
        /// <summary>
        /// [DADOS TÍTULO]: Data do vencimento
        /// </summary>
        public DateTime Vencimento { get => myVencimento; set => myVencimento = value; }
        /// <summary>
        /// [DADOS TÍTULO]: Valor nominal do título
        /// </summary>
        public decimal Valor_Titulo { get => myValor_Titulo; set => myValor_Titulo = value; }
        /// <summary>
        /// [DADOS TÍTULO]: Código do banco onde o título será cobrado
        /// </summary>
        public int Banco_Cobrador_Recebedor { get => myBanco_Cobrador_Recebedor; set => myBanco_Cobrador_Recebedor = value; }
        /// <summary>
        /// [DADOS TÍTULO]: Número da agência onde o título será cobrado
        /// </summary>
        public int Agencia_Cobradora { get => myAgencia_Cobradora; set => myAgencia_Cobradora = value; }
        /// <summary>
        /// [DADOS TÍTULO]: DV onde o título será cobrado
        /// </summary>
        public int DV { get => myDV; set => myDV = value; }
        /// <summary>
        /// [DADOS TÍTULO]: Identificação do título da empresa
        /// </summary>
        public string Identificacao_Titulo_Empresa { get => myIdentificacao_Titulo_Empresa; set => myIdentificacao_Titulo_Empresa = value; }
       
        /// <summary>
        /// [DADOS TÍTULO]: Código da moeda (REAL)
        /// </summary>
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda { get => myCodigo_Moeda; set => myCodigo_Moeda = value; }

        /// <summary>
        /// [DADOS DO PAGADOR]: Tipo de inscrição do pagador
        /// </summary>
        public int Dados_Pagador_Inscricao_Tipo { get => myDados_Pagador_Inscricao_Tipo; set => myDados_Pagador_Inscricao_Tipo = value; }
       
        /// <summary>
        /// [DADOS DO PAGADOR]: Número da inscrição do pagador
        /// </summary>
        public int Dados_Pagador_Inscricao_Numero { get => myDados_Pagador_Inscricao_Numero; set => myDados_Pagador_Inscricao_Numero = value; }
       
        /// <summary>
        /// [DADOS DO PAGADOR]: Nome do pagador
        /// </summary>
        public string Dados_Pagador_Nome { get => myDados_Pagador_Nome; set => myDados_Pagador_Nome = value; }

        /// <summary>
        /// [DADOS ADICIONAIS]: Número do contrato de garantia
        /// </summary>
        public int Numero_Contrato { get => myNumero_Contrato; set => myNumero_Contrato = value; }
        /// <summary>
        /// [DADOS ADICIONAIS]: Valor da tarifa / custas
        /// </summary>
        public decimal Valor_Tarifa_Custas { get => myValor_Tarifa_Custas; set => myValor_Tarifa_Custas = value; }

        /// <summary>
        /// Motivo da ocorrência
        /// </summary>
        public clsTipos_Enum.eMovimento_Ocorrencia Motivo_Ocorrencia { get => myMotivo_Ocorrencia; set => myMotivo_Ocorrencia = value; }
        /// <summary>
        /// This is filler text. No other member depends on it.
        /// </summary>
        public string CNAB { get => myCNAB; set => myCNAB = value; }

        /// <summary>
        /// Unlike in the other segments, the parent can be read and replaced after construction.
        /// Nothing here checks it for null.
        /// </summary>
        public clsServico Servico { get => myServico; set => myServico = value; }
    }
}
